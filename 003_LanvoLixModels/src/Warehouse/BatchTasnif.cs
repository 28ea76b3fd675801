/*
 * Maps pos.batch_tasnifs: data for one supply item, keyed by SupplyItemId so there is one row per
 * item. It holds an active flag, MXIK code, package code and name, and prescription and label
 * flags.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace LanvoLix.Models.Warehouse
{
  [Table("batch_tasnifs", Schema = "pos")]
  public class BatchTasnif : VersionedEntity
  {
    [Key]
    public Guid SupplyItemId { get; set; }        
    public bool IsActive { get; set; }
    [StringLength(250)]
    public string MXIK { get; set; }
    public int MeldevioPackageCode { get; set; }
    [StringLength(100)]
    public string MeldevioPackageName { get; set; }
    public bool ByPrescription { get; set; }
    public bool isLabeled { get; set; }
  }
}
