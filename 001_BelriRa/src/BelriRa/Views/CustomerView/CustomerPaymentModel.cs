/*
 * Holds one customer payment row for display, pairing each shown name or number with the key it
 * stands for; DisplayName labels become column headers when bound through TypeDescriptor, and
 * unlabelled keys keep their property names.
 */
using System;
using System.ComponentModel;

namespace BelriRa.Views.CustomerView
{
    public class CustomerPaymentModel
    {
        public Guid Id { get; set; }
        public Guid BranchId { get; set; }

        [DisplayName("Номер")]
        public int Number { get; set; }
        [DisplayName("Дата")]
        public DateTime Date { get; set; }
        [DisplayName("Покупатель")]
        public string Customer { get; set; }
        /// <summary>
        /// Key behind the Customer text.
        /// </summary>
        public Guid CustomerId { get; set; }
        /// <summary>
        /// Numeric key behind the PaymentType text.
        /// </summary>
        public int PaymentTypeId { get; set; }
        [DisplayName("Вид оплаты")]
        public string PaymentType { get; set; }
        [DisplayName("Сумма")]
        public decimal Amount { get; set; }
        [DisplayName("Смена")]
        public int Shift { get; set; }
        /// <summary>
        /// Key behind the Shift number.
        /// </summary>
        public Guid ShiftId { get; set; }
        [DisplayName("Описание")]
        public string Notes { get; set; }
    }
}
