using System.ComponentModel;
using System.IO;
using BelriRa.Managers;
using BelriRa.Views;
using Newtonsoft.Json;

namespace BelriRa.OnlineNKM
{
    /// <summary>
    /// Настройки терминала OnlineNKM PAX A930: форма правит адрес, порт, ID терминала и пароль менеджера,
    /// менеджер фискализации читает из них адрес сервера и учетные данные
    /// </summary>
    public class OnlineNKMPAXA930SettingsModel
    {
        public bool isActive { get; set; }
        public string IpAddress { get; set; }
        public string Port { get; set; }
        public string TerminalId { get; set; }
        public string ManagerPass { get; set; }

        [JsonIgnore] public string ServerWS => $"ws://{IpAddress}:{Port}";
        [JsonIgnore] public string UsernameForLogin => TerminalId;
        [JsonIgnore] public string Username => TerminalId;
        [JsonIgnore] public string Password => ManagerPass;
    }

    public class OnlineNKMPAXA930SettingsViewModel : BaseViewModel
    {
        private static string _settingsFile = @"OnlineNKMPAXA930Settings.xml";

        /// <summary>
        /// Настройки, прочитанные из файла в момент обращения
        /// </summary>
        public static OnlineNKMPAXA930SettingsViewModel Manager => new OnlineNKMPAXA930SettingsViewModel(null);

        public OnlineNKMPAXA930SettingsViewModel(ISynchronizeInvoke synchronizeInvoke) : base(synchronizeInvoke)
        {
            Load();
        }

        public OnlineNKMPAXA930SettingsModel Model { get; set; }

        public void Load()
        {
            Model = File.Exists(_settingsFile) ? FileManager.Load<OnlineNKMPAXA930SettingsModel>(_settingsFile, true) : new OnlineNKMPAXA930SettingsModel();
            RaisePropertyChanged(nameof(Model));
        }

        public void Save()
        {
            FileManager.SaveToFile(_settingsFile, Model, true);
        }
    }
}
