/*
 * Holds an administration route as a nullable id and a single plain-string title.
 */
namespace BelriRa.Views.DMED.Models
{
    public class PrescriptionDrugAdministrationRouteResource
    {
        public int? id { get; set; }
        public string title { get; set; }
    }
}
