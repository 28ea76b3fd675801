/*
 * Maps pos.product_orders: a product request that names a product by the nullable ProductId or
 * only by free-text ProductName, with its own IsSynced and a Version inherited from
 * VersionedEntity.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;

namespace LanvoLix.Models.Order
{
  [Table("product_orders", Schema = "pos")]
  public class ProductOrder : VersionedEntity
  {
    [Key]
    public Guid Id { get; set; }
    public Guid? ProductId { get; set; }
    [StringLength(250)]
    public string ProductName { get; set; }
    public decimal Quantity { get; set; }
    public DateTime OrderTime { get; set; }
    [StringLength(250)]
    public string Notes { get; set; }
    [Required, StringLength(100)]
    public string CreatedBy { get; set; }
    public bool IsSynced { get; set; }
    /// <summary>
    /// IsCancel marks a cancelled order while keeping its row.
    /// </summary>
    public bool IsCancel { get; set; }
    /// <summary>
    /// Nullable, so an order may have no OrderType.
    /// </summary>
    public ProductOrderType? OrderType { get; set; }
  }
}
