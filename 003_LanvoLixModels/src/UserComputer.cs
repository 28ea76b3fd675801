/*
 * Maps pos.user_computers: one row per user, since UserId is the key, with a computer name and a
 * BatchLastVersion number.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace LanvoLix.Models
{
  [Table("user_computers", Schema = "pos")]
  public class UserComputer
  {
    [Key]
    public Guid UserId { get; set; }
    [StringLength(200)]
    public string ComputerName { get; set; }
    public long BatchLastVersion { get; set; }
  }
}
