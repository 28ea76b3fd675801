
/*
 * Carries a single message string and no other data.
 */
namespace BelriRa.Views.DMED.Models
{
    public class PrescriptionIssueResponce200and404
    {
        public string message { get; set; }
    }
}
