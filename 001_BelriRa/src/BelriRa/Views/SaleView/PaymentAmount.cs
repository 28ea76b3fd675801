/*
 * Holds a payment type, a decimal amount and a PaymentView reference.
 */
using LanvoLix.Models.Settings;

namespace BelriRa.Views.SaleView
{
    public class PaymentAmount
    {
        public PaymentTypeEnum PaymentType { get; set; }
        public decimal Amount { get; set; }
        /// <summary>
        /// Only code in this assembly can set this.
        /// </summary>
        public PaymentView PaymentView { get; internal set; }
    }
}
