/*
 * Carries a receipt's merchant details as plain settable properties; logo and terms are typed
 * object, so they accept any value shape.
 */
namespace PaymeLibrary.ResponceModels
{
    public class ReceiptsPayResponceMerchant
    {
        public string _id { get; set; }
        public string name { get; set; }
        public string organization { get; set; }
        public string address { get; set; }
        public ReceiptsPayResponceEpos epos { get; set; }
        /// <summary>
        /// Declared long, so a millisecond timestamp fits, like the receipt times.
        /// </summary>
        public long date { get; set; }
        public object logo { get; set; }
        public string type { get; set; }
        public object terms { get; set; }
    }
}
