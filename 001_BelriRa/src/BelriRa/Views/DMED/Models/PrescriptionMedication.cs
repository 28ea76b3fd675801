/*
 * Describes one medication of a drug appointment: its id, titles, number and substance dosage with
 * unit.
 */
namespace BelriRa.Views.DMED.Models
{
    public class PrescriptionMedication
    {
        public int? id { get; set; }
        public string title { get; set; }
        public string title_en { get; set; }
        public string number { get; set; }
        public PrescriptionSubstanceDosageResource substance_dosage { get; set; }
    }
}
