/*
 * Maps pos.product_search_histories: a product name logged with a decimal count, time and creator,
 * plus a Processed flag.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;

namespace LanvoLix.Models.Order
{
  [Table("product_search_histories", Schema = "pos")]
  public class ProductSearchHistory 
  {
    [Key]
    public Guid Id { get; set; }   
    [StringLength(250)]
    public string ProductName { get; set; }
    public decimal Count { get; set; }
    public DateTime OrderTime { get; set; }
    /// <summary>
    /// CreatedBy has no length cap or [Required], unlike CreatedBy in ProductOrder.
    /// </summary>
    public string CreatedBy { get; set; }
    public bool Processed { get; set; }
  }
}
