/*
 * Reply to ReceiptsCreate, nested as Result.Receipt._id; the capitalized names still bind to
 * lowercase JSON keys because Json.NET matches case-insensitively.
 */
namespace PaymeLibrary.ResponceModels
{
    public class ReceiptsCreateResponceModel
    {
        public ReceiptsCreateResponceResult Result { set; get; }
        public Error Error { get; set; }
    }
    public class ReceiptsCreateResponceResult
    {
        public ReceiptsCreateResponceReceipt Receipt { set; get; }
    }
    public class ReceiptsCreateResponceReceipt
    {
        public string _id { set; get; }     
    }
}
