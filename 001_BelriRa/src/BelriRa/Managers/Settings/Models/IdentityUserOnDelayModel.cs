/*
 * Wraps a single RequiredOnDelay flag in a field-backed property, and a new instance holds false
 * until the flag is set.
 */
using System.Runtime.CompilerServices;

namespace BelriRa.Managers.Settings.Models
{
    public class IdentityUserOnDelayModel
    {
        private bool _requiredOnDelay;

        public bool RequiredOnDelay { [MethodImpl(MethodImplOptions.NoInlining)] get { return this._requiredOnDelay; } [MethodImpl(MethodImplOptions.NoInlining)] set { this._requiredOnDelay = value; } }
    }
}
