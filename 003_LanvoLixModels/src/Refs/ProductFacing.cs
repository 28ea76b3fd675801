/*
 * Facing quantity per product, keyed by product id. With no Table attribute, the table name
 * follows the conventions of Entity Framework.
 */
using LanvoLix.Models.Documents;
using System;
using System.ComponentModel.DataAnnotations;

namespace LanvoLix.Models.Refs
{
    public class ProductFacing : VersionedEntity
    {
        [Key]
        public Guid ProductId { get; set; }
        public decimal? Quantity { get; set; }
        public bool IsHidden { get; set; }
    }
}
