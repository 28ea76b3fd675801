/*
 * Per-product assortment override in ref.assortment_exceptions. It is keyed by product id alone,
 * so a product has one row whatever its BranchId. A null BranchId leaves the branch unset.
 */
using LanvoLix.Models.Documents;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace LanvoLix.Models.Refs
{
    [Table("assortment_exceptions", Schema = "ref")]
    public class AssortmentException : VersionedEntity
    {
        [Key]
        public Guid ProductId { get; set; }
        public Guid? BranchId { get; set; }
        public bool IsHidden { get; set; }
        public bool IsSynced { get; set; }
        [Required, StringLength(100)]
        public string ModifiedBy { get; set; }
    }
}
