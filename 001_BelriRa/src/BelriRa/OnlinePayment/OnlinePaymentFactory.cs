/*
 * Maps a payment type to a new manager for Click, Payme, Uzum or Xazna. Creating the Click one can
 * throw when its settings file is missing or marked inactive.
 */
namespace BelriRa.OnlinePayment
{
    using BelriRa.OnlinePayment;
    using LanvoLix.Models.Settings;
    using LanvoLix.Models.Documents;
    internal static class OnlinePaymentFactory
    {
        public static IOnlinePayment Create(PaymentTypeEnum paymentType)
        {
            switch (paymentType)
            {
                case PaymentTypeEnum.Click:
                    return new ClickOnlinePaymentManager();
                case PaymentTypeEnum.Payme:
                    return new PaymeOnlinePaymentManager();
                case PaymentTypeEnum.Uzum:
                    return new UzumPaymentManager();
                case PaymentTypeEnum.Xazna:
                    return new XAZNAOnlinePaymentManager();
                default:
                    // Any other type yields null, so callers must check the result before use.
                    return null;
            }
        }
    }
}
