/*
 * Manufacturer reference in ref.manufacturers, with Id and isHidden inherited from RefBase. It has
 * an optional country id and up to 1000 characters of search variants.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace LanvoLix.Models.Refs
{
    [Table("manufacturers", Schema = "ref")]
    public class Manufacturer : RefBase
    {
        [StringLength(250)]
        public string Name { get; set; }
        public Guid? CountryId { get; set; }
        [StringLength(1000)]
        public string SearchVariants { get; set; }
    }
}
