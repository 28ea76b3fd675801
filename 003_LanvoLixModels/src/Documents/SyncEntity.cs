/*
 * Base class giving each derived entity a bool IsSynced property, which EF maps into that entity's
 * own table.
 */
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;

namespace LanvoLix.Models.Documents
{
  public class SyncEntity 
  {
    public bool IsSynced { get; set; }
  }
}
