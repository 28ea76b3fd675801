/*
 * Pairs a nullable id with a title for a substance dosage's unit.
 */
namespace BelriRa.Views.DMED.Models
{
    public class PrescriptionMeasurementUnitResource
    {
        public int? id { get; set; }
        public string title { get; set; }
    }
}
