/*
 * Maps settings.payment_types: a named payment method with view, hot key and ordering.
 */
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;

namespace LanvoLix.Models.Settings
{
    [Table("payment_types", Schema = "settings")]
    public class PaymentType : VersionedEntity
    {
        /// <summary>
        /// DatabaseGeneratedOption.None means the database does not assign Id, so code must set
        /// every Id before insert.
        /// </summary>
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int Id { get; set; }
        [Required, StringLength(50)]
        public string Name { get; set; }
        public PaymentView PaymentView { get; set; }
        [StringLength(50)]
        public string HotKey { get; set; }
        /// <summary>
        /// byte limits OrderIndex and IconIndex to 0–255.
        /// </summary>
        public byte OrderIndex { get; set; }
        public byte IconIndex { get; set; }
    }
}
