namespace BelriRa.ViewModel
{
    using PAMPSLBLgyTTDNc4uTc;
    /// <summary>
    /// Settings with only merchant id, secret key and the active flag.
    /// </summary>
    internal class ClickMerchantUserClientSettingModel
    {
        public bool IsActive { get; set; }

        public string merchant_id { get; set; }

        public string secret_key { get; set; }
    }
}
