/*
 * Shared base for reference tables. It adds a Guid key, an optional ExternalServerId and an
 * isHidden flag on top of VersionedEntity.
 */
using LanvoLix.Models.Documents;
using System;
using System.ComponentModel.DataAnnotations;

namespace LanvoLix.Models.Refs
{
    public class RefBase : VersionedEntity
    {
        [Key]
        public Guid Id { get; set; }
        public Guid? ExternalServerId { get; set; }
        public bool isHidden { get; set; }
    }
}
