/*
 * Maps doc.shifts: one cashier shift with opening and closing times and users, cash at both ends,
 * stored sales count and revenue, and the last sale and customer-payment numbers used.
 */
using LanvoLix.Models.Documents;
using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;

namespace LanvoLix.Models.Documents
{
  [Table("shifts", Schema = "doc")]
  public class Shift : SyncEntity
  {
    [Key]
    public Guid Id { get; set; }
    public Int32 Number { get; set; }
    [Required]
    public DateTime OpenedAt { get; set; }
    /// <summary>
    /// ClosedAt is nullable, so a shift row can be stored before it has a closing time.
    /// </summary>
    public DateTime? ClosedAt { get; set; }
    [Required, StringLength(100)]
    public string OpenedBy { get; set; }
    [StringLength(100)]
    public string ClosedBy { get; set; }
    [StringLength(250)]
    public string Notes { get; set; }
    public Decimal CashAtOpening { get; set; }
    public Decimal CashAtClosing { get; set; }
    public Int32 SalesCount { get; set; }
    public Decimal TotalRevenue { get; set; }
    /// <summary>
    /// The last-number counters are plain stored values, and nothing in this class increments them.
    /// </summary>
    public Int32 LastSaleNumber { get; set; }
    public Int32 LastCustomerPaymentNumber { get; set; }
    public decimal? Incashment { get; set; }
  }
}
