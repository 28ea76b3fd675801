/*
 * A single permission linked to a user by UserId and grouped by module, group and optional
 * subgroup names. Its private constructor keeps outside code from creating instances directly.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace LanvoLix.Models.UserAuthentification
{
    public class Permission
    {
        private Permission()
        {

        }
        [Key]
        public Guid Id { get; set; }

        /// <summary>
        /// Module has no attribute, so EF stores the enum with its default mapping.
        /// </summary>
        public PermissionModule Module { get; set; }
        [Required, StringLength(50)]
        public string GroupName { get; set; }
        [StringLength(50)]
        public string SubGroupName { get; set; }
        [Required, StringLength(50)]
        public string Name { get; set; }
        [StringLength(50)]
        public string Description { get; set; }

        public Guid UserId { get; set; }
    }
}
