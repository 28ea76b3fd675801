/*
 * Category reference in ref.categories. The nullable ParentId can name another category id.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace LanvoLix.Models.Refs
{
    [Table("categories", Schema = "ref")]
    public class Category : RefBase
    {
        [StringLength(250)]
        public string Name { get; set; }
        public Guid? ParentId { get; set; }
    }
}
