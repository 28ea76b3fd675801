/*
 * Groups three shift options as field-backed properties with no validation. A new instance has
 * both flags false and MaxShiftHour at 0, and each setter stores its value unchanged.
 */
using System.Runtime.CompilerServices;

namespace BelriRa.Managers.Settings.Models
{
    public class ShiftSettingModel
    {
        private bool _shiftByUser;

        private int _maxShiftHour;

        private bool _showPaymentTotalByFakt;

        public bool ShiftByUser { [MethodImpl(MethodImplOptions.NoInlining)] get { return this._shiftByUser; } [MethodImpl(MethodImplOptions.NoInlining)] set { this._shiftByUser = value; } }

        /// <summary>
        /// Any int, zero or negative included, is stored as given.
        /// </summary>
        public int MaxShiftHour { [MethodImpl(MethodImplOptions.NoInlining)] get { return this._maxShiftHour; } [MethodImpl(MethodImplOptions.NoInlining)] set { this._maxShiftHour = value; } }

        public bool ShowPaymentTotalByFakt { [MethodImpl(MethodImplOptions.NoInlining)] get { return this._showPaymentTotalByFakt; } [MethodImpl(MethodImplOptions.NoInlining)] set { this._showPaymentTotalByFakt = value; } }
    }
}
