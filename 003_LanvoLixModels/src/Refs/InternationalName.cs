/*
 * International name reference in ref.international_names. It holds a name and a local name of up
 * to 500 characters each, plus up to 1000 characters of search variants.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace LanvoLix.Models.Refs
{
    [Table("international_names", Schema = "ref")]
    public class InternationalName : RefBase
    {
        [StringLength(500)]
        public string Name { get; set; }
        [StringLength(500)]
        public string LocalName { get; set; }
        [StringLength(1000)]
        public string SearchVariants { get; set; }
    }
}
