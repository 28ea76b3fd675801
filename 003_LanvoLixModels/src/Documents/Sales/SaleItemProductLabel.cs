/*
 * Maps doc.sale_item_product_label: one product label with a quantity, attached to a sale line
 * through SaleLineItemId.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;

namespace LanvoLix.Models.Documents.Sales
{
  [Table("sale_item_product_label", Schema = "doc")]
  public class SaleItemProductLabel
  {
    [Key]
    public Guid Id { get; set; }
    public Guid SaleLineItemId {get; set; }
    public decimal Quantity { get; set; }
    [StringLength(128)]
    public string ProductLabel { get; set; }
    public DateTime CreatedDate { get; set; }
    /// <summary>
    /// Status is nullable, so a label row can exist with no status set.
    /// </summary>
    public ProductLabelStatus? Status { get; set; }
  }
}
