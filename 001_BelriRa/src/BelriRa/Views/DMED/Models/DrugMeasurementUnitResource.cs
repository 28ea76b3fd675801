
/*
 * Holds a measurement unit as a nullable id plus a multilingual title.
 */
namespace BelriRa.Views.DMED.Models
{
    public class DrugMeasurementUnitResource
    {
        public int? Id { get; set; }
        public DrugMultilangResource Title { get; set; }
    }
}
