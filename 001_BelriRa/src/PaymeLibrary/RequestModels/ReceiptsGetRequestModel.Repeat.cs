/*
 * Get request inheriting jsonrpc, method and id, plus a params block.
 */
namespace PaymeLibrary.RequestModels
{
    public class ReceiptsGetRequestModel : base_model
    {
        public ReceiptsGetParamsModel @params { set; get; }
    }
}
