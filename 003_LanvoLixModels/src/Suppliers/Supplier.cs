/*
 * Maps doc.suppliers: a named supplier with a nullable ContractRequired flag, so the flag can be
 * unset, and an optional default contract id.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace LanvoLix.Models.Suppliers
{
    [Table("suppliers", Schema = "doc")]
    public class Supplier : VersionedEntity
    {
        [Key]        
        public Guid Id { get; set; }
        [Required]
        [StringLength(250)]
        public string Name { get; set; }
        public bool? ContractRequired { get; set; }
        public Guid? DefaultContractId { get; set; }
    }
}
