/*
 * Maps doc.shift_payments: the amount for one payment type within a shift, with an optional
 * UserAmount beside the stored Amount.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;

namespace LanvoLix.Models.Documents
{
 [Table("shift_payments", Schema = "doc")]
  public class ShiftPayment 
  {
    [Key]
    public Guid Id { get; set; }
    public Guid ShiftId { get; set; }
    public int PaymentTypeId { get; set; }
    public decimal Amount { get; set; }
    public decimal? UserAmount { get; set; }
  }
}
