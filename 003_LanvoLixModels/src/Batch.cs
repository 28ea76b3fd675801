/*
 * Entity class for one stock batch of a product, mapped to table pos.batchs. It holds purchase and
 * sale prices, VAT, supplier, series and expiry, the starting quantity and the batch's time span,
 * and inherits Version from VersionedEntity.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace LanvoLix.Models
{
  [Table("batchs", Schema = "pos")]
  public class Batch : VersionedEntity
  {
    [Key]
    public Guid Id { get; set; }
    public Guid ProductId { get; set; }
    public Guid supplyItemId { get; set; }
    public decimal BuyPrice { get; set; }
    public decimal SalePrice { get; set; }
    public decimal VAT { get; set; }
    public DateTime? ShelfLife { get; set; }
    [StringLength(50)]
    public string Series { get; set; }
    public Guid? supplierId { get; set; }
    [StringLength(250)]
    public string SupplierName { get; set; }
    public decimal StartQuantity { get; set; }
    /// <summary>
    /// NotMapped, so CurrentQuantity is never stored and keeps the decimal default 0 after loading
    /// until code sets it.
    /// </summary>
    [NotMapped]
    public decimal CurrentQuantity { get; set; }
    public DateTime StartTime { get; set; }
    public DateTime? EndTime { get; set; }
    public DateTime? UpdatedTimeStamp { get; set; }
  }
}
