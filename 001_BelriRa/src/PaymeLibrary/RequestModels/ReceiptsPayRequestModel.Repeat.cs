/*
 * Pay request inheriting jsonrpc, method and id, plus a params block.
 */
namespace PaymeLibrary.RequestModels
{
    public class ReceiptsPayRequestModel: base_model
    {
        public ReceiptsPayParams @params { set; get; }
    }
}
