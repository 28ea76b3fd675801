/*
 * Holds Payme merchant settings: an activation flag, a live flag, and merchant, service and user
 * identifiers with a secret key.
 */
namespace BelriRa.Settings
{
    class OnlinePaymentPayme
    {
        public bool IsActive { get; set; }
        public bool IsLive { get; set; }
        public string merchant_id { get; set; }
        public int service_id { get; set; }
        public string merchant_user_id { get; set; }
        public string secret_key { get; set; }
    }
}
