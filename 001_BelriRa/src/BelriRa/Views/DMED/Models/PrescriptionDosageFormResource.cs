/*
 * Holds a dosage form as a nullable id and a single plain-string title.
 */
namespace BelriRa.Views.DMED.Models
{
    public class PrescriptionDosageFormResource
    {
        public int? id { get; set; }
        public string title { get; set; }
    }
}
