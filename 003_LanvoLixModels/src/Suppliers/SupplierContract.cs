/*
 * Maps doc.supplier_contracts: a contract of one supplier with number, name, date, optional
 * expiry, a DelayDays count and a hidden flag.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;

namespace LanvoLix.Models.Suppliers
{
  [Table("supplier_contracts", Schema = "doc")]
  public class SupplierContract : VersionedEntity
  {
    [Key]
    public Guid Id { get; set; }

    public Guid SupplierId { get; set; }
    [StringLength(50)]
    public string Number { get; set; }
    public DateTime Date { get; set; }
    /// <summary>
    /// ExpireDate is nullable, so a contract may be stored with no expiry.
    /// </summary>
    public DateTime? ExpireDate { get; set; }
    public int DelayDays { get; set; }
    public bool IsHidden { get; set; }
    [StringLength(50)]
    public string Name { get; set; }

  }
}
