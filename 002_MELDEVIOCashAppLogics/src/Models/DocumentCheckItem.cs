namespace MELDEVIO.CashApp.Logics.Models
{
    /// <summary>
    /// Item line sent to the fiscal module: Amount in thousandths, money in minor units.
    /// </summary>
    public class DocumentCheckItem
    {
        public long Amount { get; set; }
        public long Discount { get; set; }
        public long Price { get; set; }
        public long VAT { get; set; }
        public long Other { get; set; }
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
