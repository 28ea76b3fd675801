// Stands in for the answer models of the E-POS client SDK (eposApiClient.Models.Responce).
namespace eposApiClient.Models.Responce
{
    public class SimpleResponce
    {
        public string message { get; set; }
    }

    /// <summary>Fiscal data of one receipt; dateTime as yyyyMMddHHmmss.</summary>
    public class SaleOrRefoundInfo
    {
        public string terminalId { get; set; }
        public string receiptSeq { get; set; }
        public string dateTime { get; set; }
        public string fiscalSign { get; set; }
        public string qrCodeURL { get; set; }
    }

    public class SaleOrRefoundResponce
    {
        public bool error { get; set; }
        public string message { get; set; }
        public SaleOrRefoundInfo info { get; set; }
        public string virtualNumber { get; set; }
    }

    /// <summary>A receipt looked up by number; dateTime as yyyy-MM-ddTHH:mm:ss.</summary>
    public class ReceiptInfoByNumberResponce
    {
        public SaleOrRefoundInfo message { get; set; }
        public string ErrorMessage { get; set; }
    }

    public class ZreportByNumberOrIndexMessage
    {
        public string terminalID { get; set; }
        public string appletVersion { get; set; }
        public long number { get; set; }
        public string openTime { get; set; }
        public string closeTime { get; set; }
        public long count { get; set; }
        public string firstReceiptSeq { get; set; }
        public string lastReceiptSeq { get; set; }
        public long totalSaleCount { get; set; }
        public long totalSaleCash { get; set; }
        public long totalSaleCard { get; set; }
        public long totalSaleVAT { get; set; }
        public long totalRefundCount { get; set; }
        public long totalRefundCash { get; set; }
        public long totalRefundCard { get; set; }
        public long totalRefundVAT { get; set; }
        /// <summary>The Z-report as printable text.</summary>
        public object paycheck { get; set; }
    }

    public class ZreportByNumberOrIndexResponce
    {
        public ZreportByNumberOrIndexMessage message { get; set; }
    }
}
