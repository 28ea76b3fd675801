
/*
 * Holds a drug classification entry as a nullable id, a multilingual title and a string code.
 */
namespace BelriRa.Views.DMED.Models
{
    public class DrugAtcResource
    {
        public int? Id { get; set; }
        public DrugMultilangResource Title { get; set; }
        public string Code { get; set; }
    }
}
