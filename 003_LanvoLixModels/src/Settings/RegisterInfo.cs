/*
 * Maps settings.register_infos: a login with a token and a hardware id, the last two allowing up
 * to 4096 characters.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;

namespace LanvoLix.Models.Settings
{
    [Table("register_infos", Schema = "settings")]
    public class RegisterInfo
    {
        [Key]
        public Guid Id { get; set; }
        [StringLength(256)]
        public string Login { get; set; }
        [StringLength(4096)]
        public string Token { get; set; }
        [StringLength(4096)]
        public string HardwareId { get; set; }
    }
}
