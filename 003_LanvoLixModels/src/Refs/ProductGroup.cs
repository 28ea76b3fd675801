/*
 * Product group in ref.product_groups, with a byte Type, a name and a Use flag. ProductGroupMap
 * rows refer to it by ProductGroupId.
 */
using LanvoLix.Models.Documents;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace LanvoLix.Models.Refs
{
    [Table("product_groups", Schema = "ref")]
    public class ProductGroup : VersionedEntity
    {
        [Key]
        public Guid Id { get; set; }
        public bool isHidden { get; set; }
        public byte Type { get; set; }
        [StringLength(250)]
        public string Name { get; set; }
        public bool Use { get; set; }
    }
}
