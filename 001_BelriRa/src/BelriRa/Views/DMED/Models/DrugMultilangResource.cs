
/*
 * Carries one text in English, Russian and Uzbek, and any of the three may be null.
 */
namespace BelriRa.Views.DMED.Models
{
    public class DrugMultilangResource
    {
        public string En { get; set; }
        public string Ru { get; set; }
        public string Uz { get; set; }
    }
}
