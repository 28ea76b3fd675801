/*
 * ATC code reference in ref.product_atc. Code has no length limit set here, unlike Name.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace LanvoLix.Models.Refs
{
    [Table("product_atc", Schema = "ref")]
    public class ProductAtcCode : RefBase
    {
        [StringLength(250)]
        public string Name { get; set; }
        public string Code { get; set; }
    }
}
