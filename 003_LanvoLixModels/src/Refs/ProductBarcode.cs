/*
 * Barcode row in ref.product_barcodes. It is keyed by product id, so a product has at most one row
 * here.
 */
using LanvoLix.Models.Documents;
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace LanvoLix.Models.Refs
{
    [Table("product_barcodes", Schema = "ref")]
    public class ProductBarcode : VersionedEntity
    {
        [Key]
        public Guid ProductId { get; set; }
        [StringLength(256)]
        public string Barcode { get; set; }
        /// <summary>
        /// DefaultValue only records metadata. A new object still starts with IsSynced false unless
        /// it is set.
        /// </summary>
        [DefaultValue(true)]
        public bool IsSynced { get; set; }
        [Required, StringLength(100)]
        public string CreatedBy { get; set; }
    }
}
