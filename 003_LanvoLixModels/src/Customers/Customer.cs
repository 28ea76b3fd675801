/*
 * Customer record stored in the doc.customers table, with contact data, a required discount card,
 * discount and credit terms, and a display string composed from its fields. Versioning data comes
 * from VersionedEntity.
 */
using LanvoLix.Models.Documents;
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace LanvoLix.Models.Customers
{
    /// <summary>
    /// Stored as a byte, so Male is 0 and Female is 1. A null Gender on a customer means no value
    /// was set.
    /// </summary>
    public enum GenderEnum : byte
    {
        Male,
        Female
    }
    [Table("customers", Schema = "doc")]
    public class Customer : VersionedEntity
    {
        /// <summary>
        /// Primary Key
        /// </summary>
        [Key]
        public Guid Id { get; set; }

        [Required, StringLength(250)]
        public string Name { get; set; }
        [StringLength(250)]
        public string Phone { get; set; }
        [Required, StringLength(250)]
        public string DiscountCard { get; set; }
        public int? DiscountType { get; set; }
        public decimal? DiscountPercentage { get; set; }
        public decimal? CreditLimit { get; set; }
        public bool IsHidden { get; set; }
        /// <summary>
        /// Has no setter, so it is rebuilt on each read. Null parts render as empty text: Phone
        /// null, Name "Ann" and card "7" give "() Ann 7".
        /// </summary>
        public string DisplayName => $"({Phone}) {Name} {DiscountCard}";
        public int? InstallmentDays { get; set; }
        public DateTime? DateOfBirth { get; set; }
        public GenderEnum? Gender { get; set; }
    }

}
