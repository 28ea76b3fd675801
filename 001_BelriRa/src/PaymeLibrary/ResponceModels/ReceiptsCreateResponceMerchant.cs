/*
 * Holds the merchant object nested in a receipt-create response. Newtonsoft.Json fills each
 * property from the JSON key with the same name, because no attribute renames any of them.
 */
using Newtonsoft.Json;

namespace PaymeLibrary.ResponceModels
{
    public class ReceiptsCreateResponceMerchant
    {
        public string _id { get; set; }
        public string name { get; set; }
        public string organization { get; set; }
        public string address { get; set; }
        public string business_id { get; set; }
        public ReceiptsCreateResponceEpos epos { get; set; }
        public long date { get; set; }
        public object logo { get; set; }
        public string type { get; set; }
        public object terms { get; set; }
    }
}
