// Stands in for the fiscal drive service: POST api, api/v2/Sales, api/v2/FiscalMemory/GetInfo, api/v2/ZReports/GetZReportInfo, api/v2/POS/GetInfo, api/v2/POS/Open, api/v2/POS/Close.
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Linq;
using System.Text;

namespace ServiceStandIns
{
    static class FiscalDrive
    {
        const string AppletVersion = "0400";
        const string AppSerialNumber = "TS20240001";
        static readonly FiscalMemory memory = new FiscalMemory("UZ200319300001");

        public static void Register()
        {
            // The drive first packs the receipt into one string, which the till then posts to be
            // registered.
            Program.Map("POST", "api", r => Try(() => JsonConvert.ToString(Convert.ToBase64String(Encoding.UTF8.GetBytes(Receipt(r.Json).ToString(Formatting.None))))));
            Program.Map("POST", "api/v2/Sales", r => Try(() => Sale(Receipt(JToken.Parse(Encoding.UTF8.GetString(Convert.FromBase64String((string)r.Json)))))));
            Program.Map("POST", "api/v2/FiscalMemory/GetInfo", r => Try(() => new
            {
                memory.TerminalID, ReceiptSeq = (long)memory.Receipts.Count, ZReportsCount = memory.Shifts.Count, ReceiptsCount = memory.Receipts.Count,
                CashAccomulator = new { Sale = memory.Shifts.Sum(s => s.SaleCash), Refund = memory.Shifts.Sum(s => s.RefundCash) },
                CardAccomulator = new { Sale = memory.Shifts.Sum(s => s.SaleCard), Refund = memory.Shifts.Sum(s => s.RefundCard) },
                VATAccomulator = new { Sale = memory.Shifts.Sum(s => s.SaleVAT), Refund = memory.Shifts.Sum(s => s.RefundVAT) }
            }));
            Program.Map("POST", "api/v2/ZReports/GetZReportInfo", r => Try(() => ZReport(memory.Current ?? throw new FiscalError("ERROR_ZREPORT_INDEX_OUT_OF_BOUNDS"))));
            Program.Map("POST", "api/v2/POS/GetInfo", r => Try(() => new { AppletVersion, memory.TerminalID, Locked = false, POSLocked = false, POSAuth = true }));
            Program.Map("POST", "api/v2/POS/Open", r => Try(() => { memory.OpenShift(Now); return ""; }));
            Program.Map("POST", "api/v2/POS/Close", r => Try(() => { memory.CloseShift(Now); return ""; }));
        }

        static string Now => DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");

        /// <summary>
        /// A refusal comes back as status 400 with the reason, as the till shows it to the user.
        /// </summary>
        static Reply Try(Func<object> answer)
        {
            try
            {
                return new Reply(answer());
            }
            catch (FiscalError e)
            {
                return new Reply(new { Reason = e.Message, Type = "FiscalDriveError", Next = "", CallLog = new object[0] }, 400);
            }
        }

        static JObject Receipt(JToken json)
        {
            var receipt = (JObject)json;
            if (!(receipt["Items"] is JArray items) || items.Count == 0) throw new FiscalError("ERROR_RECEIPT_COUNT_ZERO");
            return receipt;
        }

        /// <summary>
        /// Operation 0 is a sale, 1 a refund of the sale RefundInfo names.
        /// </summary>
        static object Sale(JObject receipt)
        {
            var refund = (int)receipt["Operation"] == 1 ? (JObject)receipt["RefundInfo"] : null;
            var original = refund == null ? null : memory.Find((string)refund["TerminalID"], (long)refund["ReceiptSeq"], (string)refund["FiscalSign"]);
            var items = (JArray)receipt["Items"];
            var total = items.Sum(i => (long)i["Price"] - (long)i["Discount"] - (long)i["Other"]);
            var r = memory.Register((string)receipt["Time"], (long)receipt["ReceivedCash"], (long)receipt["ReceivedCard"], items.Sum(i => (long)i["VAT"]), total, original);
            return new { memory.TerminalID, AppSerialNumber, ReceiptSeq = r.Seq, DateTime = r.Time, r.FiscalSign, r.QRCodeURL };
        }

        static object ZReport(Shift s) => new
        {
            s.CloseTime, s.FirstReceiptSeq, s.LastReceiptSeq, s.OpenTime, memory.TerminalID, AppSerialNumber,
            TotalCard = new { Sale = s.SaleCard, Refund = s.RefundCard },
            TotalCash = new { Sale = s.SaleCash, Refund = s.RefundCash },
            TotalVAT = new { Sale = s.SaleVAT, Refund = s.RefundVAT },
            TotalSaleCount = s.SaleCount, TotalRefundCount = s.RefundCount
        };
    }
}
