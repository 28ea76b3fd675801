namespace MELDEVIO.CashApp.Logics.Models
{
    /// <summary>
    /// Item line as callers build it: decimal amounts, turned into DocumentCheckItem by
    /// ToDocumentCheckItem.
    /// </summary>
    public class DocumentCheckItemDTO
    {
        public decimal Amount { get; set; }
        public decimal Discount { get; set; }
        public decimal Price { get; set; }
        public decimal VAT { get; set; }
        public decimal Other { get; set; }
        public string Barcode { get; set; }
        public string Name { get; set; }
        public string Label { get; set; }
        public string PackageCode { get; set; }
        public string SPIC { get; set; }
        public int VATPercent { get; set; }
        public int OwnerType { get; set; }
        public CommissionInfo CommissionInfo { get; set; }
        public int Units { get; set; }
    }
}
