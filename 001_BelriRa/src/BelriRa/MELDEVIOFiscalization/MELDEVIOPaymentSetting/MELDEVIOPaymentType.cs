/*
 * Payment kinds used by fiscalization settings, each with a Russian Description text for display.
 */
using System.ComponentModel;

namespace BelriRa.MELDEVIOFiscalization.MELDEVIOPaymentSetting
{
    /// <summary>
    /// тип платежа
    /// </summary>
    public enum MELDEVIOPaymentType
    {
        /// <summary>Безналичный (Терминал, UzCard, HUMO, Онлайн)</summary>
        [Description("Безналичный (Терминал, UzCard, HUMO, Онлайн)")]
        BankCard = 1,

        [Description("Наличный")]
        Cash = 2,

        [Description("Скидка")]
        Discount = 3,

        [Description("Другой")]
        Other = 4,

        /// <summary>
        /// Value 99 sits apart from the payment kinds numbered 1 to 4.
        /// </summary>
        [Description("Не фискализировать")]
        DoNotFiscalization = 99
    }
}
