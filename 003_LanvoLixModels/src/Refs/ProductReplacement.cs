/*
 * Pairs two product ids through MasterId and SlaveId, and has its own RefBase Id.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace LanvoLix.Models.Refs
{
    [Table("product_replacements", Schema = "ref")]
    public class ProductReplacement : RefBase
    {
        public Guid MasterId { get; set; }
        public Guid SlaveId { get; set; }
    }
}
