/*
 * Shift data returned by the shift queries. Open and close times arrive as raw strings and are
 * parsed only when the DateTime properties are read, so a bad time string fails at that read, not
 * during deserialization.
 */
using JsonProperty = Newtonsoft.Json.JsonPropertyAttribute;
using System;

namespace MELDEVIO.CashApp.Logics.Models.JsonRpc.Shift
{
    //"TerminalID": (Код ККМ),
    //"Number": (Номер смены),
    //"Count": 1163,
    //"CloseTime": (Время закрытия смены),
    //"LastReceiptSeq": "1161",
    //"FirstReceiptSeq": "1162",
    //"OpenTime": (Время открытия смены),
    //"TotalRefundVAT": 5000,
    //"TotalRefundCard": 215625,
    //"TotalRefundCash": 625,
    //"TotalRefundCount": 305,
    //"TotalSaleVAT": 28000,
    //"TotalSaleCard": 1203752,
    //"TotalSaleCash": 3471,
    //"TotalSaleCount": 776,
    //"AppletVersion": "08.11.62-24"
    public class ShiftResponseResult : IResponseResult
    {
        public string TerminalID { get; set; }
        public int Number { get; set; }
        public int Count { get; set; }
        /// <summary>
        /// Recomputed on each read. It is null for a null or empty CloseTimeString; otherwise
        /// DateTime.Parse runs with the current culture and throws FormatException on text it
        /// cannot read.
        /// </summary>
        public DateTime? CloseTimeDateTime
        {
            get
            {
                if (string.IsNullOrEmpty(CloseTimeString))
                    return null;

                return DateTime.Parse(CloseTimeString);
            }
        }
        /// <summary>
        /// Maps the JSON key CloseTime to this string. The computed property has no setter, so
        /// deserialization fills only the raw text.
        /// </summary>
        [JsonProperty(PropertyName = "CloseTime")]
        public string CloseTimeString { get; set; }
        public string LastReceiptSeq { get; set; }
        public string FirstReceiptSeq { get; set; }
        /// <summary>
        /// Follows the same rules as CloseTimeDateTime, applied to OpenTimeString.
        /// </summary>
        public DateTime? OpenTimeDateTime
        {
            get
            {
                if (string.IsNullOrEmpty(OpenTimeString))
                    return null;

                return DateTime.Parse(OpenTimeString);
            }
        }
        [JsonProperty(PropertyName = "OpenTime")]
        public string OpenTimeString { get; set; }
        public long TotalRefundVAT { get; set; }
        public long TotalRefundCard { get; set; }
        public long TotalRefundCash { get; set; }
        public int TotalRefundCount { get; set; }
        public long TotalSaleVAT { get; set; }
        public long TotalSaleCard { get; set; }
        public long TotalSaleCash { get; set; }
        public int TotalSaleCount { get; set; }
        public string AppletVersion { get; set; }

    }
}
