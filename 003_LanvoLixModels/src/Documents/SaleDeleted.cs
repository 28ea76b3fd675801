/*
 * Maps doc.sales_deleted. It has the same columns as Sale except the two installment fields, so
 * deleted sale headers are kept apart from doc.sales.
 */
using LanvoLix.Models.Documents;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace LanvoLix.Models.Documents
{ 
  [Table("sales_deleted", Schema = "doc")]
    public class SaleDeleted : SyncEntity
  {
    /// <summary>
    /// Id is the key by EF naming convention, as in Sale.
    /// </summary>
    public Guid Id { get; set; }
    [Required]
    public int ShiftNumber { get; set; }
    [Required]
    public Guid ShiftId { get; set; }
    [Required]
    public int Number { get; set; }
    [Required]
    public DateTime Date { get; set; }
    public Guid? CustomerId { get; set; }
    /// <summary>
    /// Names, types and lengths here match Sale one for one, so a change to a shared field in
    /// either class needs the same change in the other.
    /// </summary>
    public SaleState SaleState { get; set; }
    [Required, StringLength(100)]
    public string CreatedBy { get; set; }
    [Required, StringLength(100)]
    public string UpdatedBy { get; set; }
    public int ItemsCount { get; set; }
    public decimal BuyAmount { get; set; }
    public decimal DiscountAmount { get; set; }
    public decimal VATAmount { get; set; }
    public decimal SaleAmount { get; set; }
    public decimal MarketingScoreAmount { get; set; }
    [StringLength(128)]
    public string Notes { get; set; }
    public SaleType SaleType { get; set; }
    public Guid? ParentId { get; set; }
    public Guid? UserId { get; set; }
  }
}
