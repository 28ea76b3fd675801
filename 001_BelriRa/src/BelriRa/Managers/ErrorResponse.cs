/*
 * Error body that ServiceApiManager.GetError reads for failed replies other than timeouts and 400.
 */
namespace BelriRa.Managers
{
    public class ErrorResponse
    {
        public string status { get; set; }
        public int code { get; set; }
        public string reason { get; set; }
        public string note { get; set; }
    }
}
