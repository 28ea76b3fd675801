/*
 * Holds one UDSSettings instance for a view and moves it to and from UdsSettings.json through the
 * file manager; LoadSettings replaces the model and announces the change, while SaveSettings
 * writes the current one.
 */
using System.ComponentModel;
using System.IO;

namespace BelriRa.Views.UDS
{
    public class UdsSettingsViewModel : BaseViewModel
    {
        private static string FileName;
        private UDSSettings _model;

        public UdsSettingsViewModel(ISynchronizeInvoke synchronizeInvoke)
            : base(synchronizeInvoke)
        {
            _model = new UDSSettings();

            if(!Directory.Exists("Settings"))
            {
                Directory.CreateDirectory("Settings");
            }
        }

        public UDSSettings Model
        {
            get
            {
                return _model;
            }
            set
            {
                _model = value;
            }
        }

        public void SaveSettings()
        {
            Managers.FileManager.SaveToFile(UdsSettingsViewModel.FileName, this.Model, true);
        }

        public void LoadSettings()
        {
            if (!File.Exists(UdsSettingsViewModel.FileName))
            {
                // A missing file is not an error: the model resets to defaults, which are disabled
                // with null strings.
                Model = new UDSSettings();
            }
            else
            {
                this.Model = Managers.FileManager.Load<UDSSettings>(UdsSettingsViewModel.FileName, true);
            }
            // The Model setter raises no notification itself, so this call is what tells bindings
            // the instance was replaced.
            this.RaisePropertyChanged("Model");
        }

        static UdsSettingsViewModel()
        {
            UdsSettingsViewModel.FileName = "UdsSettings.json";
        }
    }
}
