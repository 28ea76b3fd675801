/*
 * Maps settings.settings as key-value string pairs. Key is the primary key, so each key can appear
 * only once.
 */
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;

namespace LanvoLix.Models.Settings
{
    [Table("settings", Schema = "settings")]
    public class Setting : VersionedEntity
    {
        [Key]
        public string Key { get; set; }
        public string Value { get; set; }
    }
}
