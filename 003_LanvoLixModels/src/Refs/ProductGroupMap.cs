/*
 * Link between a product group and a product in ref.product_group_maps. It has its own Guid key,
 * so the key allows the same pair in several rows.
 */
using LanvoLix.Models.Documents;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace LanvoLix.Models.Refs
{
    [Table("product_group_maps", Schema = "ref")]
    public class ProductGroupMap : VersionedEntity
    {
        [Key]
        public Guid Id { get; set; }
        public bool isHidden { get; set; }
        public Guid ProductGroupId { get; set; }
        public Guid ProductId { get; set; }
        public bool isActive { get; set; }
    }
}
