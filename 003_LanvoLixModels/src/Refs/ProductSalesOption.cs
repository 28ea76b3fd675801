/*
 * Per-product sale options in ref.product_sales_options, with its own id. It holds a nullable
 * no-discount flag and a nullable cap on quantity per document.
 */
using LanvoLix.Models.Documents;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace LanvoLix.Models.Refs
{
    [Table("product_sales_options", Schema = "ref")]
    public class ProductSalesOption : VersionedEntity
    {
        [Key]
        public Guid id { get; set; }
        public Guid productId { get; set; }
        [StringLength(250)]
        public string product { get; set; }
        public bool? noDiscount { get; set; }
        public decimal? maxSaleQuantityPerDoc { get; set; }
        /// <summary>
        /// Nullable, so null is a third state besides true and false.
        /// </summary>
        public bool? isHidden { get; set; }
    }
}
