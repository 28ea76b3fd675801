
/*
 * Holds an Atc entry as public fields with lowercase names rather than properties.
 */
namespace BelriRa.Views.DMED.Models
{
    public class PrescriptionATCResource
    {
        public int? id;
        public string title;
        public string code;
        public bool? is_leaf;
    }
}
