/*
 * Maps settings.branchs: a branch with type, region, active and VAT flags, a sale lock with its
 * time, a licence date and a product-label requirement.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;

namespace LanvoLix.Models.Settings
{
    [Table("branchs", Schema = "settings")]
    public class Branch
    {
        [Key]
        public Guid Id { get; set; }
        [Required, StringLength(50)]
        public string name { get; set; }
        public BranchTypes Type { get; set; }
        public Guid? RegionId { get; set; }
        public bool IsActive { get; set; }
        public bool IsNoVat { get; set; }
        public bool MELDEVIOSaleLocked { get; set; } = false;
        /// <summary>
        /// These initializers run in the constructor, so a new Branch gets the local current time.
        /// When EF loads an existing row, it overwrites both with stored values. LicensedUntil is
        /// nullable, yet it starts non-null.
        /// </summary>
        public DateTime MELDEVIOSaleLockTime { get; set; } = DateTime.Now;
        public DateTime? LicensedUntil { get; set; } = DateTime.Now;
        public bool RequireProductLabel { get; set; }
    }
}
