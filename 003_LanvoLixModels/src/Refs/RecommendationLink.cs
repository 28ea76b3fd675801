/*
 * Pairs two ids through MasterId and SlaveId, with its own RefBase Id.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace LanvoLix.Models.Refs
{
    [Table("recommendation_links", Schema = "ref")]
    public class RecommendationLink : RefBase
    {
        public Guid MasterId { get; set; }
        public Guid SlaveId { get; set; }
    }
}
