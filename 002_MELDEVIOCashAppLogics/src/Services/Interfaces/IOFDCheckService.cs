/*
 * Contract behind the check manager, covering unsent-receipt queries and resends plus sending
 * sale, advance, credit and return receipts. The send methods take the unconverted ReceiptDTO.
 */
using MELDEVIO.CashApp.Logics.Models;
using MELDEVIO.CashApp.Logics.Models.JsonRpc.Response;

namespace MELDEVIO.CashApp.Logics.Services.Interfaces
{
    public interface IOFDCheckService
    {
        int GetUnsendCount();
        BaseResponseModel ResendUnsent();
        UnsendCheckResponseModel GetFirstUnsendCheckInfo();
        UnsendCheckResponseModel GetFirstUnsendCheckInfoByNumber(int number);

        BaseResponseModel Send(ReceiptDTO check);
        BaseResponseModel SendAdvanceReceipt(ReceiptDTO check);
        BaseResponseModel SendCreditReceipt(ReceiptDTO check);
        /// <summary>
        /// Takes the original receipt's four identifying values as separate strings.
        /// </summary>
        BaseResponseModel Return(ReceiptDTO check, string TerminalID, string DateTime, string ReceiptSeq, string FiscalSign);
    }
}
