/*
 * Storage condition reference in ref.storage_conditions, which Product points to by
 * StorageConditionId. It does not derive from RefBase, so it declares its own Id and IsHidden.
 */
using LanvoLix.Models.Documents;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace LanvoLix.Models.Refs
{
    [Table("storage_conditions", Schema = "ref")]
    public class StorageCondition : VersionedEntity
    {
        [Key]
        public Guid Id { get; set; }
        [StringLength(250)]
        public string Name { get; set; }
        [StringLength(1000)]
        public string SearchVariants { get; set; }
        public bool IsHidden { get; set; }
        /// <summary>
        /// Free text of up to 250 characters, not a number.
        /// </summary>
        [StringLength(250)]
        public string Temperature { get; set; }
    }
}
