/*
 * Group reference in ref.pharm_groups, holding only a name beyond the RefBase fields.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace LanvoLix.Models.Refs
{
    [Table("pharm_groups", Schema = "ref")]
    public class PharmGroup : RefBase
    {
        [StringLength(250)]
        public string Name { get; set; }
    }
}
