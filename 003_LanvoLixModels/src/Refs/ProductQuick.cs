/*
 * Per-product IsQuick flag in ref.product_quick, one row per product id. It has a sync flag and no
 * VersionedEntity base.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace LanvoLix.Models.Refs
{
    [Table("product_quick", Schema = "ref")]
    public class ProductQuick
    {
        [Key]
        public Guid ProductId { get; set; }
        public bool IsQuick { get; set; }
        public bool IsSynced { get; set; }
    }
}
