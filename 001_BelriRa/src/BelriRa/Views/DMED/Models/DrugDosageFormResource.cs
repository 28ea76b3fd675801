
/*
 * Holds a dosage form as a nullable id plus a multilingual title.
 */
namespace BelriRa.Views.DMED.Models
{
    public class DrugDosageFormResource
    {
        public int? Id { get; set; }
        public DrugMultilangResource Title { get; set; }
    }
}
