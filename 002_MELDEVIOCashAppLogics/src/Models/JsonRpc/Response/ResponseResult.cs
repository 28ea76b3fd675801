/*
 * Result of a sent receipt. Its terminal ID, sequence, time and fiscal sign match the four values
 * RefundInfo uses to name that receipt in a refund.
 */
using System;

namespace MELDEVIO.CashApp.Logics.Models.JsonRpc.Response
{
    public class ResponseResult : IResponseResult
    {
        public string TerminalID { get; set; }
        public string ReceiptSeq { get; set; }
        public string DateTime { get; set; }
        public string FiscalSign { get; set; }
        public string AppletVersion { get; set; }
        public string QRCodeURL { get; set; }
    }
}
