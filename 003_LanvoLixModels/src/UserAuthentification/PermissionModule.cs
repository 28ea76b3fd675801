/*
 * Modules a permission can apply to, stored as a byte. Web is 1 and POS is 2, while 0 has no name.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace LanvoLix.Models.UserAuthentification
{
    public enum PermissionModule : byte
    {
        Web = 1,
        POS = 2
    }
}
