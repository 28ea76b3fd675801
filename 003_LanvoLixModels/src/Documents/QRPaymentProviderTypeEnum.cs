/*
 * QR payment providers with display names. None has an empty description, and the other members
 * carry explicit, non-consecutive numbers.
 */
using System.ComponentModel;

namespace LanvoLix.Models.Documents
{
    public enum QRPaymentProviderTypeEnum
    {
        [Description("")]
        None = 0,
        [Description("Payme Go")]
        Payme = 141,
        [Description("Click Pass")]
        Click = 64,
        [Description("Uzum Bank")]
        Uzum = 161,
        [Description("XAZNA")]
        Xazna = 43
    }
}
