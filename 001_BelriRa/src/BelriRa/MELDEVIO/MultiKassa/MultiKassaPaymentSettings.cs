/*
 * Holds one set of merchant payment settings (an active flag, three identifiers and a key) as
 * plain get/set properties, each backed by its own private field, with no validation or change
 * notification.
 */
using SYtxI70AoHUwMjp0EmY;

namespace BelriRa.MELDEVIO.MultiKassa
{
    internal class MultiKassaPaymentSettings
    {
        private bool isActive;
        private string merchandId;
        private string merchantServiceUserId;
        /// <summary>
        /// Unlike the other identifiers this one is a long, so an unset value reads as 0 rather
        /// than null.
        /// </summary>
        private long merchanrServiceId;
        private string merchantSecretKey;

        public bool IsActive
        {
            get => this.isActive;
            set => this.isActive = value;
        }

        public string MerchandId
        {
            get => this.merchandId;
            set => this.merchandId = value;
        }

        public string MerchantServiceUserId
        {
            get => this.merchantServiceUserId;
            set => this.merchantServiceUserId = value;
        }

        public long MerchanrServiceId
        {
            get => this.merchanrServiceId;
            set => this.merchanrServiceId = value;
        }

        public string MerchantSecretKey
        {
            get => this.merchantSecretKey;
            set => this.merchantSecretKey = value;
        }

        /// <summary>
        /// Fields keep their defaults until a caller sets them: IsActive false, the strings null,
        /// MerchanrServiceId 0.
        /// </summary>
        public MultiKassaPaymentSettings()
        {
            XXTQFb0IK8ljZ3tfyDs.VbjPR1azf956s();
        }
    }
}
