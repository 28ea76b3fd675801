// Stands in for the request models of the E-POS client SDK (eposApiClient.Models).
using System.Collections.Generic;

namespace eposApiClient.Models
{
    public class eposSaleItemModel
    {
        public string name { get; set; }
        public string barcode { get; set; }
        public string label { get; set; }
        public string classCode { get; set; }
        public long packageCode { get; set; }
        /// <summary>Quantity in thousandths.</summary>
        public long amount { get; set; }
        /// <summary>Money in minor units.</summary>
        public long price { get; set; }
        public long discount { get; set; }
        public long other { get; set; }
        public long vat { get; set; }
        public long vatPercent { get; set; }
    }

    public class eposSaleParams
    {
        public List<eposSaleItemModel> items { get; set; } = new List<eposSaleItemModel>();
        public long receivedCash { get; set; }
        public long receivedCard { get; set; }
    }

    public class eposRefundParams : eposSaleParams
    {
        public string paycheckNumber { get; set; }
    }

    public class ExtraInfo
    {
        public int cardType { get; set; }
    }

    public class RefundInfo
    {
        public string terminalId { get; set; }
        public string receiptSeq { get; set; }
        public string dateTime { get; set; }
        public string fiscalSign { get; set; }
    }

    public class eposSaleModel
    {
        public string token { get; set; }
        public string method { get; set; }
        public eposSaleParams @params { get; set; } = new eposSaleParams();
        public string staffName { get; set; }
        public string companyName { get; set; }
        public string companyAddress { get; set; }
        public string companyINN { get; set; }
        public string companyPhoneNumber { get; set; }
        public int printerSize { get; set; }
        public ExtraInfo extraInfo { get; set; }
    }

    public class eposRefundModel
    {
        public string token { get; set; }
        public string method { get; set; }
        public eposRefundParams @params { get; set; } = new eposRefundParams();
        public string staffName { get; set; }
        public string companyName { get; set; }
        public string companyAddress { get; set; }
        public string companyINN { get; set; }
        public int printerSize { get; set; }
        public RefundInfo refundInfo { get; set; }
    }
}
