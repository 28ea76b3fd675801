
/*
 * Pairs a dosage amount with its measurement unit. Dosage is a plain double, so it reads 0 when
 * unset.
 */
namespace BelriRa.Views.DMED.Models
{
    public class DrugSubstanceDosageResource
    {
        public int? Id { get; set; }
        public double Dosage { get; set; }
        public DrugMeasurementUnitResource MeasurementUnit { get; set; }
    }
}
