/*
 * Unit reference in ref.units with required short and full names. Every product carries a UnitId,
 * since that id is not nullable.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace LanvoLix.Models.Refs
{
    [Table("units", Schema = "ref")]
    public class Unit : RefBase
    {
        [Required, StringLength(50)]
        public string ShortName { get; set; }
        [Required, StringLength(250)]
        public string Name { get; set; }
    }
}
