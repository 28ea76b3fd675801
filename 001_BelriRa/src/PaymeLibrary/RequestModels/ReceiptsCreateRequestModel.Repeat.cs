/*
 * Create request inheriting jsonrpc, method and id, plus a params block.
 */
namespace PaymeLibrary.RequestModels
{
    public class ReceiptsCreateRequestModel: base_model
    {
        public ReceiptsCreateParamsModel @params { set; get; }
    }
}
