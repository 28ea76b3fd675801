/*
 * Maps settings.regions: a named region with an optional ParentId pointing to another Guid, plus a
 * Version inherited from VersionedEntity.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;

namespace LanvoLix.Models.Settings
{
    [Table("regions", Schema = "settings")]
    public class Region : VersionedEntity
    {
        [Key]
        public Guid Id { get; set; }
        [Required, StringLength(50)]
        public string Name { get; set; }
        public Guid? ParentId { get; set; }
    }
}
