/*
 * Stores two dates through plain field-backed properties with no checks. An unset value stays
 * DateTime.MinValue, the default of its backing field, and nothing here orders or compares the two
 * dates.
 */
using System;
using System.Runtime.CompilerServices;

namespace BelriRa.Managers.Settings.Models
{
    public class AppdateSettingsModel
    {
        private DateTime _syncUpdateAfteDate;

        private DateTime _posUpdateAfteDate;

        public DateTime SyncUpdateAfteDate { [MethodImpl(MethodImplOptions.NoInlining)] get { return this._syncUpdateAfteDate; } [MethodImpl(MethodImplOptions.NoInlining)] set { this._syncUpdateAfteDate = value; } }

        public DateTime POSUpdateAfteDate { [MethodImpl(MethodImplOptions.NoInlining)] get { return this._posUpdateAfteDate; } [MethodImpl(MethodImplOptions.NoInlining)] set { this._posUpdateAfteDate = value; } }
    }
}
