/*
 * Reply to ReceiptsChek; result holds only the receipt's integer state, and there is no error
 * member.
 */
namespace PaymeLibrary.ResponceModels
{
    public class ReceiptsChekResponceModel
    {
        public string jsonrpc { get; set; }
        public int id { get; set; }
        public ReceiptsChekResult result { get; set; }
    }
    public class ReceiptsChekResult
    {
        public int state { get; set; }
    }
}
