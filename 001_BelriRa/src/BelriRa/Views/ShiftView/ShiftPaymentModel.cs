/*
 * One payment-type total of a shift for grid display, with DisplayName captions as column headers
 * and Id hidden by Browsable(false).
 */
using LanvoLix.Models;
using LanvoLix.Models.Documents;
using System.ComponentModel;

namespace BelriRa.Views.ShiftView
{
    public class ShiftPaymentModel
    {
        /// <summary>
        /// CreateModel fills this with the payment type id, not a row id.
        /// </summary>
        [Browsable(false)]
        public int Id { get; set; } = 0;

        [DisplayName("Способ оплаты")]
        public string PaymentType { get; set; }

        [DisplayName("Сумма")]
        public decimal Amount { get; set; }

        [DisplayName("Тип документа")]
        public string SaleTypeDisplay => EnumHelper.ToDescription(SaleType);
        public SaleType SaleType { get; set; }
        public string GroupName { get; set; }
    }
}
