/*
 * Maps doc.supplie_payments, a table name kept as spelled. Each row is a numbered payment to a
 * supplier within a shift, optionally tied to a contract, with IsSynced inherited from SyncEntity.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using LanvoLix.Models.Documents;

namespace LanvoLix.Models.Suppliers
{
    [Table("supplie_payments", Schema = "doc")]
    public class SupplierPayment : SyncEntity
    {
        [Key]
        public Guid Id { get; set; }
        public int Number { get; set; }
        public DateTime Date { get; set; }
        public Guid SupplierId { get; set; }
        /// <summary>
        /// Nullable, so a payment can be stored with no contract.
        /// </summary>
        public Guid? SupplierContractId { get; set; }
        public int PaymentTypeId { get; set; }
        public decimal Amount { get; set; }
        public Guid ShiftId { get; set; }
        [StringLength(128)]
        public string Notes { get; set; }
        /// <summary>
        /// CreatedBy here has no [Required], unlike CreatedBy in Sale and MoneyOperation.
        /// </summary>
        [StringLength(100)]
        public string CreatedBy { get; set; }
    }
}
