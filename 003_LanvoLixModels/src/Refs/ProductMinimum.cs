/*
 * Minimum and maximum quantities per product in ref.product_minimums, one row per product id. Both
 * are non-nullable decimals that start at zero.
 */
using LanvoLix.Models.Documents;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace LanvoLix.Models.Refs
{
    [Table("product_minimums", Schema = "ref")]
    public class ProductMinimum : VersionedEntity
    {
        [Key]
        public Guid ProductId { get; set; }
        public decimal MinimumQuantity { get; set; }
        public decimal MaximumQuantity { get; set; }
        public bool IsHidden { get; set; }
    }
}
