using System;
using System.ComponentModel;
using System.IO;
using BelriRa.Managers;
using BelriRa.Views;

namespace BelriRa.OnlinePayment.PaymeGo
{
    /// <summary>
    /// Настройки терминала Payme Go: токен и ключ кассы
    /// </summary>
    public class PaymeGoSettings
    {
        public bool IsActive { get; set; }
        public string Token { get; set; }
        public string Account_Key { get; set; }
    }

    public class PaymeGoSettingsViewModel : BaseViewModel
    {
        private static string _settingsFile = @"PaymeGoSettings.xml";

        public PaymeGoSettingsViewModel(ISynchronizeInvoke synchronizeInvoke) : base(synchronizeInvoke)
        {
        }

        public PaymeGoSettings Settings { get; set; } = new PaymeGoSettings();

        public void Save()
        {
            FileManager.SaveToFile(_settingsFile, Settings, true);
        }

        /// <summary>
        /// Читает сохранённые настройки; включённый терминал без токена или ключа кассы не подключится
        /// </summary>
        public void TestConnection()
        {
            // Without a saved file the settings already in memory stay and are still checked
            // below. The relative name resolves against the current directory.
            if (File.Exists(_settingsFile))
                Settings = FileManager.Load<PaymeGoSettings>(_settingsFile, true);
            // Raised even when nothing was loaded, so bound editors refresh either way.
            RaisePropertyChanged(nameof(Settings));
            // An inactive terminal passes with an empty token or key. An active one needs both to
            // be non-empty.
            if (Settings.IsActive && (string.IsNullOrEmpty(Settings.Token) || string.IsNullOrEmpty(Settings.Account_Key)))
                throw new Exception("Не указаны токен или ключ кассы Payme Go");
        }
    }
}
