/*
 * ReceiptsChek request inheriting jsonrpc, method and id, plus a params block.
 */
namespace PaymeLibrary.RequestModels
{
    public class ReceiptsChekRequestModel : base_model
    {
        public ReceiptsChekParamsModel @params { set; get; }
    }
}
