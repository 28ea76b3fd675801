/*
 * Defines the JSON-RPC request shapes for a refund. The request names the method and id, and its
 * params carry the factory ID and a refund receipt. A refund receipt has the same fields as
 * Receipt plus RefundInfo.
 */
using System.Collections.Generic;

namespace MELDEVIO.CashApp.Logics.Models.JsonRpc
{
    public class RefundrequestModel
    {
        public string Method { get; set; }
        public int Id { get; set; }
        public RefundParamsModel Params { get; set; }
        public string Jsonrpc { get; set; }
    }

    public class RefundParamsModel
    {
        public RefundReceipt Receipt { get; set; }
        public string FactoryID { get; set; }
    }

    public class RefundReceipt
    {
        public string Time { get; set; }
        public List<DocumentCheckItem> Items { get; set; }
        public long ReceivedCash { get; set; }
        public long ReceivedCard { get; set; }
        public Location Location { get; set; }
        public ExtraInfo ExtraInfo { get; set; }
        public RefundInfo RefundInfo { get; set; }
    }

    /// <summary>
    /// Identifies the original receipt being refunded by the same four values that ReturnCheck
    /// receives and ResponseResult returns.
    /// </summary>
    public class RefundInfo
    {
        public string TerminalID { get; set; }
        public string ReceiptSeq { get; set; }
        public string DateTime { get; set; }
        public string FiscalSign { get; set; }
    }
}
