/*
 * GetAll request inheriting jsonrpc, method and id, plus a params block.
 */
namespace PaymeLibrary.RequestModels
{
    public class ReceiptsGetAllRequestModel : base_model
    {
        public ReceiptsGetAllParamsModel @params { set; get; }
    }
}
