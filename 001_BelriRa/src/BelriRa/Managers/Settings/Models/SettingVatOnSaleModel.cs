/*
 * Holds a nullable decimal Vat, so an unset rate reads as null rather than zero.
 */
using System.Runtime.CompilerServices;

namespace BelriRa.Managers.Settings.Models
{
    public class SettingVatOnSaleModel
    {
        private decimal? _vat;

        public decimal? Vat { [MethodImpl(MethodImplOptions.NoInlining)] get { return this._vat; } [MethodImpl(MethodImplOptions.NoInlining)] set { this._vat = value; } }
    }
}
