namespace BelriRa.ViewModel
{
    using PAMPSLBLgyTTDNc4uTc;
    /// <summary>
    /// Settings with merchant id, merchant user id, service id, secret key and the active flag.
    /// </summary>
    internal class ClickMerchantUserClientSettingModel
    {
        public bool IsActive { get; set; }

        public string merchant_id { get; set; }

        public string secret_key { get; set; }

        public string merchant_user_id { get; set; }

        public int service_id { get; set; }
    }
}
