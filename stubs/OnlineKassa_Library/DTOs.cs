// Stands in for the request and answer models of OnlineKassa_Library (PAX A930 terminal SDK).
using System;
using System.Collections.Generic;

namespace OnlineKassa_Library.DTOs.RequestModels
{
    public class SaleRequestDTO
    {
        public Guid id { get; set; }
        public SaleRequestDTOData data { get; set; }
    }

    public class SaleRequestDTOData
    {
        /// <summary>Money in minor units.</summary>
        public int amount { get; set; }
        public int discountAmount { get; set; }
        public int totalAmount { get; set; }
        public string saleType { get; set; }
        public bool shouldPrintReceipt { get; set; }
        public List<SaleRequestDTOPayment> payments { get; set; }
        public List<SaleRequestDTOProduct> products { get; set; }
    }

    public class SaleRequestDTOPayment
    {
        public int amount { get; set; }
        public string paymentType { get; set; }
    }

    public class RefundRequestProduct
    {
        public string id { get; set; }
        public string name { get; set; }
        public string barcode { get; set; }
        public List<string> labels { get; set; }
        public string psid { get; set; }
        public int? packageCode { get; set; }
        public string unitCode { get; set; }
        public string units { get; set; }
        public double amount { get; set; }
        public bool isDecimalUnits { get; set; }
        public long price { get; set; }
        public long? discountAmount { get; set; }
        public double vat { get; set; }
        public string commissionTIN { get; set; }
        public string commissionPINFL { get; set; }
    }

    public class SaleRequestDTOProduct : RefundRequestProduct
    {
        public long customTotalPrice { get; set; }
    }

    public class RefundRequestDTO
    {
        public Guid id { get; set; }
        public RefundRequestDTOData data { get; set; }
    }

    public class RefundRequestDTOData
    {
        public int amount { get; set; }
        /// <summary>The terminal's number of the sale being refunded.</summary>
        public string saleId { get; set; }
        public bool shouldPrintReceipt { get; set; }
        public List<RefundRequestPayment> payments { get; set; }
        public List<RefundRequestProduct> products { get; set; }
    }

    public class RefundRequestPayment
    {
        public int amount { get; set; }
        public string paymentType { get; set; }
    }
}

namespace OnlineKassa_Library.WebSocketModels.ResponceModels
{
    public class BaseWebsocetResponceModel
    {
        public string requestId { get; set; }
        public string error { get; set; }
    }

    public class SaleReceipt
    {
        public string saleId { get; set; }
        public string fmId { get; set; }
        public string date { get; set; }
        public string fSign { get; set; }
        public string qr { get; set; }
    }

    public class SaleResponce : BaseWebsocetResponceModel
    {
        public SalePayload payload { get; set; }
    }

    public class SalePayload
    {
        public SaleReceipt saleReceipt { get; set; }
    }

    public class RefundResponce : BaseWebsocetResponceModel
    {
        public RefundPayload payload { get; set; }
    }

    public class RefundPayload
    {
        public SaleReceipt refundReceipt { get; set; }
    }
}
