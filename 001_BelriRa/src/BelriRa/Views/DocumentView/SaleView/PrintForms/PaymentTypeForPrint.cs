/*
 * Payment methods as printed on sale forms. Each has a Description label in Uzbek or the brand
 * name.
 */
using System.ComponentModel;

namespace BelriRa.Views.DocumentView.SaleView.PrintForms
{
    public enum PaymentTypeForPrint
    {
        [Description("Naqd")]
        Naqt = 1,

        /// <summary>
        /// Values are grouped by kind: 1 is cash, the 20s cover cards and bank QR, the 40s payment
        /// apps, then 60 insurance, 80 credit and 90 UDS.
        /// </summary>
        [Description("UzCard")]
        Uzcard = 20,

        [Description("HUMO")]
        Humo = 21,

        [Description("Yagona QR kod")]
        BankQR = 25,

        [Description("Click")]
        Click = 40,

        [Description("PayMe")]
        Payme = 41,

        [Description("Uzum")]
        Uzum = 42,

        [Description("XAZNA")]
        XAZNA = 43,

        [Description("Sug'urta polisi")]
        Insurance = 60,

        [Description("Kredit")]
        Credit = 80,

        [Description("UDS")]
        UDS = 90
    }
}
