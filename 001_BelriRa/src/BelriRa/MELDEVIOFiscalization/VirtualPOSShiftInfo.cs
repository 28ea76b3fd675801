/*
 * Carries one shift's sale and refund totals, counts, receipt sequence range and open and close
 * times as a plain property bag with no logic or validation.
 */
using System;

namespace BelriRa.MELDEVIOFiscalization
{
    public class VirtualPOSShiftInfo
    {
        public long TotalSaleCash { get; set; }
        public long TotalSaleCard { get; set; }
        public long TotalSaleVAT { get; set; }
        public int TotalRefundCount { get; set; }
        public long TotalRefundCash { get; set; }
        public long TotalRefundCard { get; set; }
        public long TotalRefundVAT { get; set; }
        public int TotalSaleCount { get; set; }
        public string OpenTimeString { get; set; }
        public string FirstReceiptSeq { get; set; }
        public string LastReceiptSeq { get; set; }
        public string CloseTimeString { get; set; }
        /// <summary>
        /// Null means unset; nothing here keeps it in step with CloseTimeString, which is assigned
        /// separately.
        /// </summary>
        public DateTime? CloseTimeDateTime { get; set; }
        public int Count { get; set; }
        public int Number { get; set; }
        public string TerminalID { get; set; }
        public DateTime? OpenTimeDateTime { get; set; }
        public string AppletVersion { get; set; }
        /// <summary>
        /// Typed as object, so readers must cast it themselves.
        /// </summary>
        public object paycheck { get; set; }
    }
}
