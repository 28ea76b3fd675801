/*
 * Holds process-wide static state for the cash-register app: the logged-in user, the shift, branch
 * data, license data and several flags. Plain properties only store what callers assign.
 * CurrentShift, CurrentWorkDate, IsSessionValid and IsLicenseAvailableAndComputerBinded each open
 * a fresh context from KassaContextFactory and query the database on every call. User must be
 * assigned before the parameterless CurrentShift, IsSessionValid or the computer-binding check is
 * used, because they read User directly. ResetUser clears User and the LogOut flag together.
 */
using System;
using System.Linq;
using LanvoLix;
using LanvoLix.Models.Documents;
using LanvoLix.Models.Settings;
using LanvoLix.Models.UserAuthentification;
using BelriRa.Managers;
using BelriRa.Managers.Settings.Models;
using BelriRa.Views.SaleView.SalePrint;

namespace BelriRa
{
    /// <summary>
    /// Класс <see cref="AppStateManager"/> хранит состояние приложения
    /// </summary>
    public static class AppStateManager
    {
		#region IsTestMode

		private static bool _isTestMode;

		/// <summary>
		/// Если <see cref="IsTestMode"/> = <c>TRUE</c> - то программа запустилась во время нехватки денег или лицензия закончилась
		/// </summary>
		public static bool IsTestMode
		{
			get { return _isTestMode; }
			set { _isTestMode = value; }
		}

		#endregion

        #region User

		private static AppUser _user;

		public static AppUser User
		{
			get { return _user; }
			set { _user = value; }
		}

		#endregion

        #region OpenedShift

		private static Shift _shift;

		public static Shift Shift
		{
			get { return _shift; }
			set { _shift = value; }
		}

		/// <summary>
		/// Uses the static User, so the result depends on who is logged in at the moment of the
		/// call.
		/// </summary>
		public static Shift CurrentShift(bool throwIfClose = false)
        {
            return CurrentShift(User, throwIfClose);
        }
		
        /// <summary>
		/// Получить текущую открытую смену
		/// </summary>
		/// <param name="user">Пользователь</param>
		/// <param name="throwIfClose">выкинет ошибку, если смена закрыта или равно <c>null</c></param>
		/// <returns>Смена</returns>
        public static Shift CurrentShift(AppUser user, bool throwIfClose = false)
        {
            var shiftSettings = AppSettingsManager.Manager.GetShiftSettings();
       
            using (var context = KassaContextFactory.CreateContext())
            {
				Shift shift;
				// With per-user shifts, the newest shift by Number that this user opened is taken;
				// otherwise it is the newest shift of anyone. When throwIfClose is false, the
				// result may be a closed shift, or null if no shift matches.
				if (shiftSettings.ShiftByUser)
                    shift = context.Shifts.OrderByDescending(_ => _.Number).FirstOrDefault(_ => _.OpenedBy == user.Name);
                else
                    shift = context.Shifts.OrderByDescending(_ => _.Number).FirstOrDefault();

                if (throwIfClose)
                {
                    // A shift counts as open only while ClosedAt is null, so a missing shift and a
                    // closed one raise the same kind of error.
                    if (shift == null || shift.ClosedAt != null)
                    {
                        if (shiftSettings.ShiftByUser)
                            throw new Exception("У пользователя " + user.Name + " нет открытой смены!");
                        throw new Exception("Нет открытой смены!");
                    }
                }

                return shift;
            }
        }
        #endregion

        #region ProgramActions

        #region LogOut
        /// <summary>
        /// Если <see cref="LogOut" /> = <c>TRUE</c> - то во время выхода из программы будет сброшен текущий пользователь!
        /// </summary>
        public static bool LogOut { get; set; }

        internal static void ResetUser()
        {
            LogOut = false;
            User = null;
        }
        #endregion

        #region State

        public static string Domain { get; set; }

        public static string BranchName { get; set; }

        public static Guid BranchId { get; set; }

        /// <summary>
        /// The working date and time, by the database server's clock.
        /// </summary>
        public static DateTime CurrentWorkDate
        {
            get
            {
                using (var context = KassaContextFactory.CreateContext())
                    return context.Database.SqlQuery<DateTime>("select getdate()").First();
            }
        }

        public static bool IsNoVat { get; set; }

        public static bool HubConnected { get; set; }

        public static bool ExitApp { get; set; }

        public static bool DontPrintReceipt { get; set; }

        public static DateTime? LicensedUntil { get; set; }

        public static SalePrintSetting SaleSettings { get; internal set; }

        #endregion

        #region CheckIfLicenseIsValid

        /// <summary>
        /// The session stays valid while its user is still active in the database.
        /// </summary>
        internal static bool IsSessionValid()
        {
            using (var context = KassaContextFactory.CreateContext())
                return context.Users.Any(u => u.Id == User.Id && u.IsActive);
        }

        internal static bool IsLicenseAvailableAndComputerBinded()
        {
            using (var context = KassaContextFactory.CreateContext())
            {
                // Only the first computer row joined to the current user is compared. No row at
                // all means the license is treated as unavailable.
                var computer = context
                    .Users
                    .Join(context.UserComputers, _ => _.Id, _ => _.UserId, (u, c) => new { u, c })
                    .Where(_ => _.u.Id == User.Id)
                    .Select(_ => _.c).FirstOrDefault();

                // The names are compared without regard to case by lowering both sides.
                if (computer == null || computer.ComputerName.ToLower() != AppLicenseManager.HardwareId.ToLower())
                    return false;
            }
            return true;
        }



		/// <summary>
		/// Проверяет прекратилось ли действие лицензии
		/// </summary>
		internal static void CheckLicenseExpiration()
		{
			// A missing LicensedUntil falls back to today, giving zero days and no error. An
			// expiry 20 days ago gives -20 and passes; an expiry 21 days ago gives -21 and throws.
			if ((LicensedUntil.GetValueOrDefault(DateTime.Today) - DateTime.Today).TotalDays < -20)//Если закончилась лицензия - Если вышел за рамки лицензии
			{
				throw new Exception ("Ваша лицензия 30 календарных дней подошла к концу! Для возобновления обратитесь в компанию Sample Software, тел. 00-00-00");
			}
		}
		#endregion

		#endregion

		#region DMED
		/// <summary>
		/// Read again from the settings manager on every access rather than stored here.
		/// </summary>
		internal static DMEDModel DMED => AppSettingsManager.Manager.GetDMEDSettings();
		#endregion

		#region Branch

		private static Branch _branch;

		public static Branch Branch
		{
			get { return _branch; }
			set { _branch = value; }
		}

		public static string QuameniaAPCode { get; set; }

		#endregion
	}
}
