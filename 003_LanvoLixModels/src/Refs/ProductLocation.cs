/*
 * Storage location text per product in ref.product_locations. It is keyed by product id, so each
 * product has at most one location row.
 */
using LanvoLix.Models.Documents;
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace LanvoLix.Models.Refs
{
    [Table("product_locations", Schema = "ref")]
    public class ProductLocation : VersionedEntity
    {
        [Key]
        public Guid ProductId { get; set; }
        public bool isHidden { get; set; }
        [StringLength(250)]
        public string StorageLocation { get; set; }
        /// <summary>
        /// Matches the bool default, so new rows start as not synced.
        /// </summary>
        [DefaultValue(false)]
        public bool IsSynced { get; set; }
        [Required, StringLength(100)]
        public string CreatedBy { get; set; }
    }
}
