/*
 * Cancel request inheriting jsonrpc, method and id, plus a params block.
 */
namespace PaymeLibrary.RequestModels
{
    public class ReceiptsCancelRequestModel : base_model
    {
        public ReceiptsCancelParamsModel @params { set; get; }
    }
}
