/*
 * MXIK code per product in ref.product_mxik, one row per product id. It has no VersionedEntity
 * base, only its own IsSynced flag.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace LanvoLix.Models.Refs
{
    [Table("product_mxik", Schema = "ref")]
    public class ProductMXIK
    {
        [Key]
        public Guid ProductId { get; set; }
        [StringLength(250)]
        public string MXIK { get; set; }
        public bool IsSynced { get; set; }
    }
}
