/*
 * Maps doc.money_operations: a cash movement within a shift, numbered and typed by integer ids,
 * with IsSynced inherited from SyncEntity.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;

namespace LanvoLix.Models.Documents
{
  [Table("money_operations", Schema = "doc")]
  public class MoneyOperation : SyncEntity
  {
    [Key]
    public Guid Id { get; set; }
    [Required]
    public Guid ShiftId { get; set; }
    /// <summary>
    /// [Required] on a non-nullable int never fails validation, because an int is never null, so 0
    /// passes.
    /// </summary>
    [Required]
    public int TypeId { get; set; }
    [Required]
    public int PaymentTypeId { get; set; }
    [Required]
    public int Number { get; set; }
    [Required]
    public DateTime Date { get; set; }
    /// <summary>
    /// Incoming and outgoing sums are kept in two separate columns.
    /// </summary>
    public decimal AmountIn { get; set; }
    public decimal AmountOut { get; set; }
    public string Notes { get; set; }
    public Guid? UserId { get; set; }
    [Required]
    public string CreatedBy { get; set; }
    public DateTime CreatedAt { get; set; } 
  }
}
