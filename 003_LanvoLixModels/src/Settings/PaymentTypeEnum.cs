/*
 * Payment type codes with display names, and PaymentView, a separate byte grouping of payment
 * kinds. No mapping between the two enums is defined in this file.
 */
using System.ComponentModel;

namespace LanvoLix.Models.Settings
{
    /// <summary>
    /// Codes come in blocks: 1 for cash, then 20, 21 and 25, then 40 to 43, then 60, 80 and 90. No
    /// member is 0, so a default value has no name.
    /// </summary>
    public enum PaymentTypeEnum
    {
        [Description("Наличный")]
        Naqt = 1,
        [Description("UzCard")]
        Uzcard = 20,
        [Description("HUMO")]
        Humo = 21,
        [Description("Единый QR")]
        UnifiedQR = 25,
        [Description("Click")]
        Click = 40,
        [Description("PayMe")]
        Payme = 41,
        [Description("Uzum")]
        Uzum = 42,
        [Description("XAZNA")]
        Xazna = 43,
        [Description("Страховая полис")]
        Insurance = 60,
        [Description("Кредит")]
        Credit = 80,
        [Description("UDS")]
        UDS = 90
    }

    public enum PaymentView : byte
    {
        Cash = 0,
        BankCard = 1,
        Online = 2,
        InsuranceCompany = 3,
        Credit = 4, 
        Bonus = 5
    }
}
