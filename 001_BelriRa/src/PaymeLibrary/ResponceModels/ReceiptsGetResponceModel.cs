/*
 * Reply to ReceiptsGet, carrying a single ReceiptsGetResult.
 */
namespace PaymeLibrary.ResponceModels
{
    public class ReceiptsGetResponceModel
    {
        public string jsonrpc { get; set; }
        public int id { get; set; }
        public ReceiptsGetResult result { get; set; }
    }
}
