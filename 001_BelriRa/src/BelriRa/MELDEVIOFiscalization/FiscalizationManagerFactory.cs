/*
 * Picks the fiscalization manager for the configured app type and guards fiscalization with a
 * per-branch lock flag stored in the database. The constructor loads settings, and GetManager and
 * IsFiscalizationEnabled read that cached copy. StartFiscalization waits until the flag is clear
 * or older than 60 seconds, then sets it. EndFiscalization clears it, so each successful Start
 * needs a matching End before others can start without waiting.
 */
using System;
using System.Data.Entity;
using System.Linq;
using LanvoLix;
using LanvoLix.Models.Documents.Sales;
using LanvoLix.Models.Settings;
using BelriRa.Managers;
using BelriRa.MELDEVIOFiscalization.MELDEVIODirect;
using BelriRa.MELDEVIOFiscalization.TSFiscal;
using System.Threading;
using BelriRa.OnlineNKM;
using System.Runtime.CompilerServices;


namespace BelriRa.MELDEVIOFiscalization
{
    /// <summary>
    /// Фабрика менеджера фискализации
    /// </summary>
    public class FiscalizationManagerFactory
    {
	    /// <summary>
		/// Настройки
		/// </summary>
	    private VirtualPOSManagerFactorySettings _settings = new VirtualPOSManagerFactorySettings() { FiscalizationAppType = FiscalizationAppType.None, IsEnable = false };

		/// <summary>
		/// Конструктор класса
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
        public FiscalizationManagerFactory()
        {
            // Settings are read only here; later changes to the settings file are seen only after
            // LoadSettings is called again.
            LoadSettings();
        }

        /// <summary>
        /// Метод получения менеджера
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public IFiscalizationManager GetManager()
        {
            // Types with no case, including None, give null, so callers must check the result.
            switch (Settings.FiscalizationAppType)
            {
                case FiscalizationAppType.EPOS:
                  return new EPosManager2();
                case FiscalizationAppType.OnlineNKMPAXA930:
                    return new OnlineNkmManagerPAXA9302();
                case FiscalizationAppType.TSPOS:
                // The protocol flag is read from its own settings on every call, so the TSPOS
                // choice can change without reloading this factory.
                if (TSFiscalDriveAPISettingsViewModel.LoadSettings().IsV4Protocol)
                        return new TSFiscalManager();
                else
                        return new FiscalizationManager();
                default:
                    return null;
            }
        }

        /// <summary>
        /// Метод загрузки настроек
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void LoadSettings()
        {
            // When the settings file is missing, Load returns defaults with fiscalization disabled
            // and type None.
            Settings = FiscalizationManagerSettingsService.Load();
        }

        /// <summary>
		/// Включена ли фискализация
		/// </summary>
		public bool IsFiscalizationEnabled
		{
			[MethodImpl(MethodImplOptions.NoInlining)]get { return Settings.IsEnable; }
		}

		/// <summary>
		/// Настройки
		/// </summary>
		public VirtualPOSManagerFactorySettings Settings
		{
			[MethodImpl(MethodImplOptions.NoInlining)]get { return _settings; }
			[MethodImpl(MethodImplOptions.NoInlining)]set { _settings = value; }
		}
        /// <summary>
        /// Блокируем возможность фискализации для конкретного филиала
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void StartFiscalization()
        {
            using (QuameniaKassaContext db = new QuameniaKassaContext())
            {

                var dateNow = new Views.BaseViewModel().GetDatabaseTime();
                var branch = db.Branchs.FirstOrDefault(x =>x.Id == AppStateManager.BranchId);
                // Lock age in seconds. Both times come from the database clock, because the lock
                // time is also written with GetDatabaseTime below.
                var diffTime = (dateNow - branch.MELDEVIOSaleLockTime).TotalSeconds;
                var i = 0;
                // The loop checks at i = 0 to 4 and sleeps 1.5 s after each check, so five busy
                // checks (about 7.5 s) end in the "line busy" exception.
                while (true)
                {
                    if (i > 4)
                        throw new Exception("Линия фискализации занята");
                    // A lock older than 60 s is taken over. For example, a lock set at 12:00:00
                    // and read at 12:01:05 is 65 s old.
                    if (!branch.MELDEVIOSaleLocked || (diffTime > 60 && branch.MELDEVIOSaleLocked))
                        break;
                    // Reload re-reads the branch row so that a release by another process becomes
                    // visible.
                    db.Entry(branch).Reload();
                    i++;
                    Thread.Sleep(1500);
                }
                
                branch.MELDEVIOSaleLocked = true;
                // The lock time is taken after waiting, so the 60-second window counts from when
                // the lock is acquired.
                branch.MELDEVIOSaleLockTime = new Views.BaseViewModel().GetDatabaseTime();
                db.SaveChanges();
            }
        }

        /// <summary>
        /// Разблокируем возможность фискализации для конкретного филиала
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void EndFiscalization()
        {
            using (QuameniaKassaContext db = new QuameniaKassaContext())
            {
                // Only the flag is cleared; the old lock time stays, and StartFiscalization
                // ignores it while the flag is false.
                db.Branchs.FirstOrDefault(x => x.Id == AppStateManager.BranchId).MELDEVIOSaleLocked = false;
                db.SaveChanges();
            }
        }      
    }
}
