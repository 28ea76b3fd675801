/*
 * Declares two entity types in schema interactive. RenrirenUz holds a code, a password and an
 * active flag. InteractiveRemains holds per-item stock rows with barcode, name, manufacturer,
 * price, quantity and expiry.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;

namespace LanvoLix.Models.Interactive
{
    [Table("renrirenuz_settings", Schema = "interactive")]
    public class RenrirenUz
    {
        [Key]
        public Guid Id { get; set; }
        [StringLength(20)]
        public string Code { get; set; }
        [StringLength(512)]
        public string Password { get; set; }
        public bool IsActive { get; set; }
    }

    [Table("renriren_remains", Schema = "interactive")]
    public class InteractiveRemains
    {
        /// <summary>
        /// Column names in InteractiveRemains are lower-case, and EF maps them as written.
        /// </summary>
        public Guid id { get; set; }
        public Guid drug_id { get; set; }
        [StringLength(250)]
        public string barcode { get; set; }
        [StringLength(250)]
        public string name { get; set; }
        [StringLength(250)]
        public string manufacturer { get; set; }
        public decimal price { get; set; }
        public decimal qty { get; set; }
        /// <summary>
        /// expiry_date is a string, not a DateTime, so any date format is stored without checking.
        /// </summary>
        public string expiry_date { get; set; }
    }
}
