/*
 * Maps promo.points: a point value of a given PointType. The product, branch and supply item are
 * each optional, and the validity dates are optional too.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;

namespace LanvoLix.Models.Promo
{
  [Table("points", Schema = "promo")]
  public class ProductPoint : VersionedEntity  
  {
    public bool IsHidden { get; set; }
    /// <summary>
    /// Id has no [Key] but is the primary key by EF convention.
    /// </summary>
    public Guid Id { get; set; }
    public Guid? ProductId { get; set; }
    public Guid? BranchId { get; set; }
    public Guid? SupplyItemId { get; set; }
    public DateTime? dateFrom { get; set; }
    public DateTime? dateTo { get; set; }
    public decimal? Point { get; set; }
    public PointType PointType { get; set; }

  }
}
