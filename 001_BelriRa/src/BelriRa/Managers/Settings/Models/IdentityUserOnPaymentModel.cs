/*
 * Wraps a single RequiredOnPayment flag in a field-backed property, which reads false until
 * something assigns it.
 */
using System.Runtime.CompilerServices;

namespace BelriRa.Managers.Settings.Models
{
    public class IdentityUserOnPaymentModel
    {
        private bool _requiredOnPayment;

        public bool RequiredOnPayment { [MethodImpl(MethodImplOptions.NoInlining)] get { return this._requiredOnPayment; } [MethodImpl(MethodImplOptions.NoInlining)] set { this._requiredOnPayment = value; } }
    }
}
