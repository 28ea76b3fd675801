
/*
 * Links a medication's nullable id and multilingual title to its substance dosage, which carries
 * the amount and the unit.
 */
namespace BelriRa.Views.DMED.Models
{
    public class DrugMedicationResource
    {
        public int? Id { get; set; }
        public DrugMultilangResource Title { get; set; }
        public DrugSubstanceDosageResource SubstanceDosage { get; set; }
    }
}
