/*
 * Fiscal data request inheriting jsonrpc, method and id, plus params.
 */
namespace PaymeLibrary.RequestModels
{
    public class ReceiptsSetFiscalDataRequestModel : base_model
    {
        public ReceiptsSetFiscalDataParams @params { set; get; }
    }
}
