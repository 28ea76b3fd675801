/*
 * Country reference in ref.countries, with a name and a plain integer Type.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace LanvoLix.Models.Refs
{
    [Table("countries", Schema = "ref")]
    public class Country : RefBase
    {
        [StringLength(250)]
        public string Name { get; set; }
        public int Type { get; set; }
    }
}
