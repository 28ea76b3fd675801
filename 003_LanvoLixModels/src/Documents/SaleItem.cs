/*
 * Maps doc.sale_items: one line of a sale, linked to Sale by SaleId and to stock by BatchId and
 * SupplyItemId. Each line stores unit prices (buy, sale, discount, sold, VAT) and the matching
 * line amounts side by side. It also holds label and checking fields. It does not derive from
 * SyncEntity, so it has no IsSynced flag.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;
using LanvoLix.Models.Documents.Sales;

namespace LanvoLix.Models.Documents
{
  [Table("sale_items", Schema = "doc")]
  public class SaleItem
  {
    [Key]
    public Guid Id { get; set; }
    public Guid SaleId { get; set; }
    public Guid SupplyItemId { get; set; } 
    public Guid BatchId { get; set; }
    public int InsertedIndex { get; set; }
    public int CheckedIndex { get; set; }
    public Guid ProductId { get; set; }
    [Required, StringLength(500)]
    public string ProductName { get; set; }
    public decimal Quantity { get; set; }
    public Guid UnitId { get; set; }

    public int PieceCount { get; set; }
    /// <summary>
    /// These are per-unit prices. The *Amount fields below are stored separately, and nothing in
    /// this class keeps them consistent with Quantity.
    /// </summary>
    public decimal BuyPrice { get; set; }
    public decimal SalePrice { get; set; }
    public decimal Discount { get; set; }
    public decimal SoldPrice { get; set; }
    public decimal VAT { get; set; }
    
    public decimal BuyAmount { get; set; }
    public decimal SaleAmount { get; set; }
    public decimal DiscountAmount { get; set; }
    public decimal SoldAmount { get; set; }
    public decimal VATAmount { get; set; }
    public decimal MarketingScore { get; set; }
    [StringLength(100)]
    public string Notes { get; set; }
    [StringLength(128)]
    public string ProductLabel { get; set; }
    public bool ManualDiscount { get; set; }
    public bool IsChecked { get; set; }
    public int ScannedProductLabelCount { get; set; }
  }
}
