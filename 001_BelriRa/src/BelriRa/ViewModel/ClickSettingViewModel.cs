/*
 * Stores the Click merchant settings as encrypted JSON in one file under a folder path set by the
 * constructor, and writes JSON log files beneath the same folder. Save serializes, then encrypts
 * and overwrites the file. Load reverses it by decrypting, then deserializing. Both raise a
 * property change afterward. The folder path is the only state every method shares.
 */
namespace BelriRa.ViewModel
{
    using BelriRa.Views;
    using System;
    using System.ComponentModel;
    using System.IO;
    internal class ClickSettingViewModel : BaseViewModel
    {
        private string folderPath;
        private ClickMerchantUserClientSettingModel settings;

        public ClickSettingViewModel(ISynchronizeInvoke synchronizeInvoke = null) : base(synchronizeInvoke)
        {
            this.SetFolderPath(PAMPSLBLgyTTDNc4uTc.pNmpSKBMMaWj2IKBTh6.GjBT6aGO3jj(151730));
            this.Settings = new ClickMerchantUserClientSettingModel();
        }

        public void WriteLog(object data)
        {
            this.EnsureFolderExists();
            // Log files are grouped in a subfolder named from a fixed prefix plus today's date in
            // a fixed format.
            string path = PAMPSLBLgyTTDNc4uTc.pNmpSKBMMaWj2IKBTh6.GjBT6aGO3jj(151750) + System.DateTime.Today.ToString(PAMPSLBLgyTTDNc4uTc.pNmpSKBMMaWj2IKBTh6.GjBT6aGO3jj(151762));
            // The file name joins the current time, a separator, the tick count and a suffix, so
            // calls at different ticks land in different files.
            string buffer = System.DateTime.Now.ToString(PAMPSLBLgyTTDNc4uTc.pNmpSKBMMaWj2IKBTh6.GjBT6aGO3jj(151782)) + PAMPSLBLgyTTDNc4uTc.pNmpSKBMMaWj2IKBTh6.GjBT6aGO3jj(79206) + System.DateTime.Now.Ticks.ToString() + PAMPSLBLgyTTDNc4uTc.pNmpSKBMMaWj2IKBTh6.GjBT6aGO3jj(141692);
            System.IO.DirectoryInfo directoryInfo = new System.IO.DirectoryInfo(System.IO.Path.Combine(this.GetFolderPath(), path));
            if (!directoryInfo.Exists)
            {
                directoryInfo.Create();
            }
            buffer = System.IO.Path.Combine(directoryInfo.FullName, buffer + PAMPSLBLgyTTDNc4uTc.pNmpSKBMMaWj2IKBTh6.GjBT6aGO3jj(24702));
            // Opened in append mode, so a repeated name adds to the existing file rather than
            // replacing it.
            using (System.IO.StreamWriter writer = new System.IO.StreamWriter(buffer, true))
            {
                writer.Write(Newtonsoft.Json.JsonConvert.SerializeObject(data));
            }
        }

        public ClickMerchantUserClientSettingModel Settings
        {
            get => this.settings;
            set => this.settings = value;
        }

        public void Load()
        {
            // The path is built by plain concatenation, so any separator must come from the folder
            // path or the fixed file name.
            string path = this.GetFolderPath() + PAMPSLBLgyTTDNc4uTc.pNmpSKBMMaWj2IKBTh6.GjBT6aGO3jj(151900);
            if (!System.IO.File.Exists(path))
            {
                throw new System.Exception(PAMPSLBLgyTTDNc4uTc.pNmpSKBMMaWj2IKBTh6.GjBT6aGO3jj(151922));
            }
            // The second argument lets the reader detect the encoding from a byte order mark.
            using (System.IO.StreamReader streamReader = new System.IO.StreamReader(this.GetFolderPath() + PAMPSLBLgyTTDNc4uTc.pNmpSKBMMaWj2IKBTh6.GjBT6aGO3jj(151900), true))
            {
                string value = LanvoLix.Common.StringCipher.DecryptString(streamReader.ReadToEnd());
                // Replaces Settings with a new object, so a caller holding the earlier instance
                // does not see the loaded values.
                this.Settings = Newtonsoft.Json.JsonConvert.DeserializeObject<ClickMerchantUserClientSettingModel>(value);
            }
            this.RaisePropertyChanged(PAMPSLBLgyTTDNc4uTc.pNmpSKBMMaWj2IKBTh6.GjBT6aGO3jj(54908));
        }

        public string GetFolderPath() => this.folderPath;

        public void SetFolderPath(string path)
        {
            this.folderPath = path;
        }

        private void EnsureFolderExists()
        {
            System.IO.DirectoryInfo directoryInfo = new System.IO.DirectoryInfo(this.GetFolderPath());
            if (!directoryInfo.Exists)
            {
                directoryInfo.Create();
            }
        }

        public void Save()
        {
            this.EnsureFolderExists();
            // Inactive settings are saved unchecked. Active ones need all three strings non-empty
            // and a non-zero service_id.
            if (this.Settings.IsActive && (string.IsNullOrEmpty(this.Settings.merchant_id) || string.IsNullOrEmpty(this.Settings.merchant_user_id) || string.IsNullOrEmpty(this.Settings.secret_key) || this.Settings.service_id == 0L))
            {
                throw new System.Exception(PAMPSLBLgyTTDNc4uTc.pNmpSKBMMaWj2IKBTh6.GjBT6aGO3jj(151820));
            }
            // Append is false, so each save overwrites the whole file.
            using (System.IO.StreamWriter streamWriter = new System.IO.StreamWriter(this.GetFolderPath() + PAMPSLBLgyTTDNc4uTc.pNmpSKBMMaWj2IKBTh6.GjBT6aGO3jj(151900), false))
            {
                string value = Newtonsoft.Json.JsonConvert.SerializeObject(this.Settings);
                value = LanvoLix.Common.StringCipher.EncryptString(value);
                streamWriter.Write(value);
            }
            this.RaisePropertyChanged(PAMPSLBLgyTTDNc4uTc.pNmpSKBMMaWj2IKBTh6.GjBT6aGO3jj(54908));
        }
    }
}
