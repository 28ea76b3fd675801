/*
 * Holds the values of a prescription issue request: product codes, amount, price, issuer name and
 * optional pharmacy ids, which may stay null.
 */
namespace BelriRa.Views.DMED.Models
{
    public class PrescriptionIssueRequestBody
    {
        public string gtin { get; set; }
        public string serial_number { get; set; }
        public int drug_amount { get; set; }
        public int price { get; set; }
        public string marking_code { get; set; }
        public string issued_by_full_name { get; set; }
        public int? pharmacy_id { get; set; }
        public long? uzpharminfo_id { get; set; }
    }
}
