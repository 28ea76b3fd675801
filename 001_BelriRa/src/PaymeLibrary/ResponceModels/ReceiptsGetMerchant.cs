/*
 * Holds a receipt's merchant data: identity and address strings, a nested epos and payer, a long
 * date, and logo and terms kept as plain objects.
 */
namespace PaymeLibrary.ResponceModels
{
    public class ReceiptsGetMerchant
    {
        public string _id { get; set; }
        public string name { get; set; }
        public string organization { get; set; }
        public string address { get; set; }
        public ReceiptsGetEpos epos { get; set; }
        public long date { get; set; }
        public object logo { get; set; }
        public string type { get; set; }
        public object terms { get; set; }
        public ReceiptsGetPayer payer { get; set; }
    }
}
