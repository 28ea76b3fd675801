/*
 * Gives a substance's dosage amount as a nullable decimal together with its measurement unit.
 */
namespace BelriRa.Views.DMED.Models
{
    public class PrescriptionSubstanceDosageResource
    {
        public int? id { get; set; }
        public decimal? dosage { get; set; }
        public PrescriptionMeasurementUnitResource measurement_unit { get; set; }
    }
}
