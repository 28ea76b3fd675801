
/*
 * Holds an administration route as a nullable id plus a multilingual title.
 */
namespace BelriRa.Views.DMED.Models
{
    public class DrugAdministrationRouteResource
    {
        public int? Id { get; set; }
        public DrugMultilangResource Title { get; set; }
    }
}
