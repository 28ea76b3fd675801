/*
 * Product limit entry in ref.product_limits with its own id. It stores product and manufacturer
 * names as text beside productId.
 */
using LanvoLix.Models.Documents;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace LanvoLix.Models.Refs
{
    [Table("product_limits", Schema = "ref")]
    public class ProductLimit : VersionedEntity
    {
        [Key]
        public Guid id { get; set; }
        public Guid productId { get; set; }
        [StringLength(250)]
        public string product { get; set; }
        [StringLength(250)]
        public string manufacturer { get; set; }
        public bool hiddenFromRefSystems { get; set; }
        /// <summary>
        /// Nullable, unlike hiddenFromRefSystems, so readers must handle null.
        /// </summary>
        public bool? isHidden { get; set; }
    }
}
