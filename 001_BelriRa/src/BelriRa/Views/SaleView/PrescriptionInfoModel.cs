/*
 * Holds one prescription line: its drug's gtin, serial number and marking code, with amount and
 * price.
 */
namespace BelriRa.Views.SaleView
{
    public class PrescriptionInfoModel
    {
        public int PrescriptionId { get; set; }
        public string gtin { get; set; }
        public string serial_number { get; set; }
        public int drug_amount { get; set; }
        public string marking_code { get; set; }
        public decimal price { get; set; }
        /// <summary>
        /// Nullable, so a line may carry no uzpharminfo_id.
        /// </summary>
        public long? uzpharminfo_id { get; set; }
    }
}
