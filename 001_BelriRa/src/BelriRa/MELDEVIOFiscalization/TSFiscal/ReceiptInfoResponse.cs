/*
 * Plain property bags with no behavior, carrying receipt details, sync results, stored file
 * records and fiscal-memory counters. Only one member has a Newtonsoft.Json attribute, so the
 * others get the serializer's default handling.
 */
namespace BelriRa.MELDEVIOFiscalization.TSFiscal
{
    public class ReceiptInfoResponse
    {

        public string TerminalID { get; set; }
        public long ReceiptSeq { get; set; }
        public string Time { get; set; }
        public string FiscalSign { get; set; }
        public string ReceiptType { get; set; }
        public string OperationType { get; set; }
        public long ReceivedCash { get; set; }
        public long ReceivedCard { get; set; }
        public long TotalVAT { get; set; }
        public int ItemsCount { get; set; }
    }
    public class SyncResponse
    {
        /// <summary>
        /// Nothing here initializes this list, so it stays null until it is assigned or filled by
        /// deserialization.
        /// </summary>
        public System.Collections.Generic.List<SyncItem> Items { get; set; }
        /// <summary>
        /// Kept apart from Items, and nothing in this class keeps it equal to any count taken from
        /// Items.
        /// </summary>
        public int SuccessfulsCount { get; set; }
    }

    public class SyncItem
    {
        public string TerminalID { get; set; }
        public long ReceiptSeq { get; set; }
        public string StatusText { get; set; }
    }
    public class DatabaseFileInfo
    {
        public int TXID { get; set; }
        public string TerminalID { get; set; }
        public long ReceiptSeq { get; set; }
        public string Time { get; set; }

        public int Version { get; set; }
        public string ReceiptType { get; set; }
        public string OperationType { get; set; }
        public string Message { get; set; }

        /// <summary>
        /// DateTime is a value type and can never be null, so Ignore never drops it on output, and
        /// an unset value is written as DateTime.MinValue. On input, a JSON null is skipped and the
        /// property keeps that default.
        /// </summary>
        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.DateTime StatusChangeTime { get; set; }
    }

    public class FiscalMemoryInfoResponse
    {
        public string TerminalID { get; set; }
        public long ReceiptSeq { get; set; }
        public string LastOperationTime { get; set; }
        public string FirstUnacknowledgedReceiptTime { get; set; }
        public int ZReportsCount { get; set; }
        public int ReceiptsCount { get; set; }
        public int ZReportsCapacity { get; set; }
        public int ReceiptsCapacity { get; set; }
        public int ZReportsAllocated { get; set; }
        public int ReceiptsAllocated { get; set; }
        public int FReportCurrentIndex { get; set; }
        public int ZReportCurrentIndex { get; set; }
        public int ReceiptCurrentIndex { get; set; }
        public int BorrowedReceiptFilesCount { get; set; }
        /// <summary>
        /// None of the three accumulators is created here, so each stays null until it is set.
        /// </summary>
        public Accumulator CashAccomulator { get; set; }
        public Accumulator CardAccomulator { get; set; }
        public Accumulator VATAccomulator { get; set; }
    }
    /// <summary>
    /// Keeps the sale and refund totals separate and works out no net figure.
    /// </summary>
    public class Accumulator
    {
        public long Sale { get; set; }
        public long Refund { get; set; }
    }
}
