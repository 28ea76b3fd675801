/*
 * Reply to ReceiptsSetFiscalData; result.success reports the outcome, and result is null if the
 * reply has no result key.
 */
namespace PaymeLibrary.ResponceModels
{
    public class ReceiptsSetFiscalDataResponceModel
    {
        public string jsonrpc { get; set; }
        public int id { get; set; }
        public ReceiptsSetFiscalDataResult result { get; set; }
    }

    public class ReceiptsSetFiscalDataResult
    {
        public bool success { get; set; }
    }
}
