/*
 * Payment by a customer, stored in doc.customer_payments with SyncEntity sync data. It ties a
 * customer id to a branch, a cash shift, a numbered document and a payment type code.
 */
using LanvoLix.Models.Documents;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics.CodeAnalysis;

namespace LanvoLix.Models.Customers
{
    [Table("customer_payments", Schema = "doc")]
    public class CustomerPayment: SyncEntity
    {
        /// <summary>
        /// Primary Key
        /// </summary>
        [Key]
        public Guid Id { get; set; }
        public Guid BranchId { get; set; }
        public int Number { get; set; }
        public DateTime Date { get; set; }
        public Guid CustomerId { get; set; }
        /// <summary>
        /// Plain integer with no enum type or foreign key declared here. The codes in
        /// PaymentTypeEnum, such as 1 for cash or 80 for credit, fit this column.
        /// </summary>
        public int PaymentTypeId { get; set; }
        public decimal Amount { get; set; }

        /// <summary>
        /// Документ смены.Ссылка ссылается на идентификатор кассовой смены
        /// </summary>
        public Guid ShiftId { get; set; }
        [StringLength(128)]
        public string Notes { get; set; }
        [StringLength(100)]
        public string CreatedBy { get; set; }
    }
}
