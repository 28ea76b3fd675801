using System.Runtime.CompilerServices;

namespace BelriRa.Managers.Settings.Models
{
    /// <summary>
    /// Whether the store pays VAT. Off by default.
    /// </summary>
    public class VatPayerSettingModel
    {
        private bool _isVatPayer;

        public bool IsVatPayer { [MethodImpl(MethodImplOptions.NoInlining)] get { return this._isVatPayer; } [MethodImpl(MethodImplOptions.NoInlining)] set { this._isVatPayer = value; } }
    }
}
