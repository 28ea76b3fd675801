using LanvoLix.Models.Documents;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace LanvoLix.Models.Refs
{
    /// <summary>
    /// Money operation types in ref.money_opearion_type.
    /// </summary>
    [Table("money_opearion_type", Schema = "ref")]
    public class MoneyOperationType : VersionedEntity
    {
        /// <summary>
        /// The database does not generate this integer, so every insert must set Id itself.
        /// </summary>
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int Id { get; set; }
        [StringLength(50)]
        public string Name { get; set; }
        public bool IsHidden { get; set; }
    }
}
