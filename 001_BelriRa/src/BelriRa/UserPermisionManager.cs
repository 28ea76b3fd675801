/*
 * Caches every permission row from the database in memory and answers whether the current user
 * holds a named permission. Init reloads the whole list, and HasAccess compares names
 * case-insensitively and matches the user Id from AppStateManager.
 */
using LanvoLix;
using LanvoLix.Models.UserAuthentification;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;

namespace BelriRa
{
    public static class UserPermisionManager
    {
        private static List<Permission> _permissions = new List<Permission>();

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool HasAccess(string permisionName)
        {
            // Init sets the list to null before loading, so during a reload, or after a load that
            // threw, every check is denied.
            if(Permissions == null)
            {
                return false;
            }

            permisionName = permisionName.ToLower();
            return Permissions.Any(x => x.Name.ToLower() == permisionName && x.UserId == AppStateManager.User.Id);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Init()
        {
            Permissions = null;
            using (QuameniaKassaContext ctx = KassaContextFactory.CreateContext())
            {
                Permissions = ctx.Permissions.ToList();
            }
        }

        public static List<Permission> Permissions { get => _permissions; set => _permissions = value; }
    }
}
