// Stands in for the MELDEVIO fiscal module: JSON-RPC 2.0 at api/v1/json-rpc and GET api/v1/info/serial.
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Linq;

namespace ServiceStandIns
{
    static class FiscalModule
    {
        const string AppletVersion = "0330";
        const string Serial = "MD20240001";
        static readonly FiscalMemory memory = new FiscalMemory("UZ191211501001");

        static readonly Dictionary<string, int> codes = new Dictionary<string, int>
        {
            ["ERROR_ZREPORT_IS_NOT_OPEN"] = -32001, ["ERROR_ZREPORT_IS_ALREADY_OPEN"] = -32002,
            ["ERROR_ZREPORT_INDEX_OUT_OF_BOUNDS"] = -32003, ["ERROR_RECEIPT_NOT_FOUND"] = -32004,
            ["ERROR_RECEIPT_TOTAL_PRICE_ZERO"] = -32005, ["ERROR_NOT_ENOUGH_CASH_FOR_REFUND"] = -32006,
            ["ERROR_NOT_ENOUGH_CARD_FOR_REFUND"] = -32007, ["ERROR_RECEIPT_COUNT_ZERO"] = -32008, ["ERROR_METHOD_NOT_FOUND"] = -32601,
        };

        public static void Register()
        {
            Program.Map("GET", "api/v1/info/serial", r => new Reply(Serial));
            Program.Map("POST", "api/v1/json-rpc", Call);
        }

        static Reply Call(Request request)
        {
            var call = (JObject)request.Json;
            var p = call["params"] as JObject ?? new JObject();
            object result;
            try
            {
                result = Method((string)call["method"], p);
            }
            catch (FiscalError e)
            {
                return new Reply(new { jsonrpc = "2.0", id = call["id"], error = new { code = codes.TryGetValue(e.Message, out var c) ? c : -32000, message = e.Message, data = (string)call["method"] } });
            }
            return new Reply(new { jsonrpc = "2.0", id = call["id"], result });
        }

        static object Method(string method, JObject p)
        {
            switch (method)
            {
                case "OpenShift":
                    memory.OpenShift((string)p["Time"]);
                    return new { memory.TerminalID, AppletVersion, DateTime = (string)p["Time"] };
                case "CloseShift":
                    memory.CloseShift((string)p["Time"]);
                    return new { AppletVersion, UnsentZReportsCount = memory.Shifts.Count(s => s.CloseTime != null && !s.Sent), AwaitingToSendZReportsCount = 0, ErrorsCount = 0 };
                case "GetCurrentShiftInfo":
                    // With no shift open the module shows the next Z-report, still empty.
                    return ShiftInfo(memory.Open ?? new Shift { Number = memory.Shifts.Count + 1 });
                case "GetShiftByNumber":
                    return ShiftInfo(memory.ByNumber((int)p["Number"]));
                case "Send":
                case "SendAdvanceReceipt":
                case "SendCreditReceipt":
                case "Return":
                    return Receipt((JObject)p["Receipt"]);
                case "GetUnsendCount":
                    return memory.Receipts.Count(r => !r.Sent);
                case "ResendUnsent":
                    memory.Receipts.ForEach(r => r.Sent = true);
                    memory.Shifts.ForEach(s => s.Sent = s.CloseTime != null);
                    return new { memory.TerminalID, AppletVersion };
                case "GetFirstUnsendCheckInfo":
                case "GetFirstUnsendCheckInfoByNumber":
                    return Result(memory.Receipts.FirstOrDefault(r => !r.Sent) ?? throw new FiscalError("ERROR_RECEIPT_NOT_FOUND"));
                case "GetFMStats":
                    return new { memory.TerminalID, AppletVersion };
                default:
                    throw new FiscalError("ERROR_METHOD_NOT_FOUND");
            }
        }

        /// <summary>
        /// A sale, or with RefundInfo a refund of the sale it names.
        /// </summary>
        static object Receipt(JObject receipt)
        {
            var items = (JArray)receipt["Items"] ?? new JArray();
            if (items.Count == 0) throw new FiscalError("ERROR_RECEIPT_COUNT_ZERO");
            var refund = receipt["RefundInfo"] as JObject;
            var original = refund == null ? null : memory.Find((string)refund["TerminalID"], long.Parse((string)refund["ReceiptSeq"]), (string)refund["FiscalSign"]);
            var total = items.Sum(i => Math.Abs((long)i["Price"] - (long)i["Discount"] - (long)i["Other"]));
            var vat = items.Sum(i => (long)i["VAT"]);
            return Result(memory.Register((string)receipt["Time"], (long)receipt["ReceivedCash"], (long)receipt["ReceivedCard"], vat, total, original));
        }

        static object Result(FiscalReceipt r) => new { memory.TerminalID, ReceiptSeq = r.Seq.ToString(), DateTime = r.Time, r.FiscalSign, AppletVersion, QRCodeURL = r.QRCodeURL };

        static object ShiftInfo(Shift s) => new
        {
            memory.TerminalID, s.Number, s.Count, CloseTime = s.CloseTime ?? "", OpenTime = s.OpenTime ?? "",
            FirstReceiptSeq = s.FirstReceiptSeq.ToString(), LastReceiptSeq = s.LastReceiptSeq.ToString(),
            TotalRefundVAT = s.RefundVAT, TotalRefundCard = s.RefundCard, TotalRefundCash = s.RefundCash, TotalRefundCount = s.RefundCount,
            TotalSaleVAT = s.SaleVAT, TotalSaleCard = s.SaleCard, TotalSaleCash = s.SaleCash, TotalSaleCount = s.SaleCount, AppletVersion
        };
    }
}
