using System.ComponentModel;
using System.IO;
using BelriRa.Managers;
using BelriRa.Views;

namespace BelriRa.MELDEVIOFiscalization.MELDEVIODirect
{
    /// <summary>
    /// Настройки фискального модуля (TSFiscal / JSON-RPC), хранятся в файле рядом с программой
    /// </summary>
    public class TSFiscalDriveAPISettingsViewModel : BaseViewModel
    {
        private static string _settingsFile = @"TSFiscalDriveAPISettings.xml";

        public TSFiscalDriveAPISettingsViewModel(ISynchronizeInvoke synchronizeInvoke) : base(synchronizeInvoke)
        {
            Model = new TSFiscalDriveAPISettingsModel();
        }

        public TSFiscalDriveAPISettingsModel Model { get; set; }

        public void Load()
        {
            Model = LoadSettings();
            RaisePropertyChanged(nameof(Model));
        }

        public void Save()
        {
            FileManager.SaveToFile(_settingsFile, Model, true);
        }

        public static TSFiscalDriveAPISettingsModel LoadSettings()
        {
            return File.Exists(_settingsFile) ? FileManager.Load<TSFiscalDriveAPISettingsModel>(_settingsFile, true) : new TSFiscalDriveAPISettingsModel();
        }
    }
}
