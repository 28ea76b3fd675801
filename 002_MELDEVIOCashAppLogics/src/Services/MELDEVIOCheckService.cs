using MELDEVIO.CashApp.Logics.Extensions;
using MELDEVIO.CashApp.Logics.Helpers;
using MELDEVIO.CashApp.Logics.Models;
using MELDEVIO.CashApp.Logics.Models.JsonRpc;
using MELDEVIO.CashApp.Logics.Models.JsonRpc.Response;
using MELDEVIO.CashApp.Logics.Services.Interfaces;
using Newtonsoft.Json.Linq;

namespace MELDEVIO.CashApp.Logics.Services
{
    /// <summary>
    /// Receipt calls to the fiscal module at the given JSON-RPC address; receipts go out in the
    /// minor units ToReceipt makes.
    /// </summary>
    public class MELDEVIOCheckService : IOFDCheckService
    {
        private readonly string rpcAddress;

        public MELDEVIOCheckService(string rpcAddress)
        {
            this.rpcAddress = rpcAddress;
        }

        /// <summary>
        /// The module answers with the count itself as the result.
        /// </summary>
        public int GetUnsendCount()
        {
            // The result is a bare number, so it is read from a JObject; a reply without "result"
            // gives 0.
            return JsonRpcHelper.Post<JObject>(rpcAddress, "GetUnsendCount", null).Value<int>("result");
        }

        public BaseResponseModel ResendUnsent()
        {
            return JsonRpcHelper.Post<BaseResponseModel>(rpcAddress, "ResendUnsent", null);
        }

        public UnsendCheckResponseModel GetFirstUnsendCheckInfo()
        {
            return JsonRpcHelper.Post<UnsendCheckResponseModel>(rpcAddress, "GetFirstUnsendCheckInfo", null);
        }

        public UnsendCheckResponseModel GetFirstUnsendCheckInfoByNumber(int number)
        {
            // This uses the same params type as the shift and receipt calls, with only Number set.
            return JsonRpcHelper.Post<UnsendCheckResponseModel>(rpcAddress, "GetFirstUnsendCheckInfoByNumber", new JsonRpcShiftParams { Number = number });
        }

        public BaseResponseModel Send(ReceiptDTO check)
        {
            // Send, SendAdvanceReceipt and SendCreditReceipt differ only in the method name; each
            // sends the same ToReceipt conversion.
            return JsonRpcHelper.Post<BaseResponseModel>(rpcAddress, "Send", new JsonRpcShiftParams { Receipt = check.ToReceipt() });
        }

        public BaseResponseModel SendAdvanceReceipt(ReceiptDTO check)
        {
            return JsonRpcHelper.Post<BaseResponseModel>(rpcAddress, "SendAdvanceReceipt", new JsonRpcShiftParams { Receipt = check.ToReceipt() });
        }

        public BaseResponseModel SendCreditReceipt(ReceiptDTO check)
        {
            return JsonRpcHelper.Post<BaseResponseModel>(rpcAddress, "SendCreditReceipt", new JsonRpcShiftParams { Receipt = check.ToReceipt() });
        }

        /// <summary>
        /// Sends the refund receipt with RefundInfo naming the original sale.
        /// </summary>
        public BaseResponseModel Return(ReceiptDTO check, string TerminalID, string DateTime, string ReceiptSeq, string FiscalSign)
        {
            var receipt = check.ToReceipt();

            // Fields are copied one by one, so anything else ToReceipt sets is not sent with the
            // refund.
            var refund = new RefundReceipt()
            {
                Time = receipt.Time,
                Items = receipt.Items,
                ReceivedCash = receipt.ReceivedCash,
                ReceivedCard = receipt.ReceivedCard,
                Location = receipt.Location,
                ExtraInfo = receipt.ExtraInfo,
                RefundInfo = new RefundInfo() { TerminalID = TerminalID, DateTime = DateTime, ReceiptSeq = ReceiptSeq, FiscalSign = FiscalSign }
            };

            // The refund is wrapped in RefundParamsModel, not the JsonRpcShiftParams the other
            // receipt calls use.
            return JsonRpcHelper.Post<BaseResponseModel>(rpcAddress, "Return", new RefundParamsModel { Receipt = refund });
        }
    }
}
