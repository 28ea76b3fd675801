/*
 * Recommendation reference in ref.recommendations, with a name of up to 50 characters. Product
 * points here through RecommendationId.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace LanvoLix.Models.Refs
{
    [Table("recommendations", Schema = "ref")]
    public class Recommendation : RefBase
    {
        [StringLength(50)]
        public string Name { get; set; }
    }
}
