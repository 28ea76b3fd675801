/*
 * Holds a pharmacy id, a token, an API address and an on/off flag. Only ApiUrl has a built-in
 * default, while PharmacyId stays null and Enable stays false until set. TOKEN is stored exactly
 * as given.
 */
using System.Runtime.CompilerServices;

namespace BelriRa.Managers.Settings.Models
{
    public class DMEDModel
    {
        private int? _pharmacyId;

        private string _token;

        private bool _enable;

        public int? PharmacyId { [MethodImpl(MethodImplOptions.NoInlining)] get { return this._pharmacyId; } [MethodImpl(MethodImplOptions.NoInlining)] set { this._pharmacyId = value; } }

        public string TOKEN { [MethodImpl(MethodImplOptions.NoInlining)] get { return this._token; } [MethodImpl(MethodImplOptions.NoInlining)] set { this._token = value; } }

        public string ApiUrl { get; set; } = "https://mln-api.dmed.uz/v1.1/";

        public bool Enable { [MethodImpl(MethodImplOptions.NoInlining)] get { return this._enable; } [MethodImpl(MethodImplOptions.NoInlining)] set { this._enable = value; } }
    }
}
