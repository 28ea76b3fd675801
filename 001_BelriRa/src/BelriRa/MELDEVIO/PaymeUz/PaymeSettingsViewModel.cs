/*
 * Keeps one OnlinePaymentPayme settings object and persists it as JSON encrypted with StringCipher
 * in a single file under FolderPath, and also writes any object as a JSON log file. SaveSettings
 * checks merchant_id and secret_key only when IsActive is set, then overwrites the file and raises
 * a property change. LoadSettings needs that file to exist, replaces Settings with the decrypted
 * result and raises the same change. WriteLog and SaveSettings create FolderPath first;
 * LoadSettings does not, and throws when no file has been saved yet.
 */
using Newtonsoft.Json;
using PAMPSLBLgyTTDNc4uTc;
using BelriRa.Views;
using System;
using System.ComponentModel;
using System.IO;
using LanvoLix.Common;
using SYtxI70AoHUwMjp0EmY;
using BelriRa.Settings;

namespace BelriRa.MELDEVIO.PaymeUz
{
    internal class PaymeSettingsViewModel : BaseViewModel
    {
        private string folderPath;
        private OnlinePaymentPayme settings;

        public string FolderPath
        {
            get => this.folderPath;
            set => this.folderPath = value;
        }

        /// <summary>
        /// Settings starts as a fresh default object, so it is non-null before any save or load.
        /// </summary>
        public PaymeSettingsViewModel(ISynchronizeInvoke a = null) : base(a)
        {
            XXTQFb0IK8ljZ3tfyDs.VbjPR1azf956s();
            this.FolderPath = pNmpSKBMMaWj2IKBTh6.GjBT6aGO3jj(148448);
            this.Settings = new OnlinePaymentPayme();
        }

        /// <summary>
        /// Each call writes a file in a subfolder named by a fixed prefix plus today's date; the
        /// file name joins the current time text with DateTime.Now.Ticks.
        /// </summary>
        public void WriteLog(object a)
        {
            this.EnsureFolder();
            string b = pNmpSKBMMaWj2IKBTh6.GjBT6aGO3jj(151750)
              + DateTime.Today.ToString(pNmpSKBMMaWj2IKBTh6.GjBT6aGO3jj(151762));
            string c = DateTime.Now.ToString(pNmpSKBMMaWj2IKBTh6.GjBT6aGO3jj(151782))
              + pNmpSKBMMaWj2IKBTh6.GjBT6aGO3jj(79206) + DateTime.Now.Ticks.ToString()
              + pNmpSKBMMaWj2IKBTh6.GjBT6aGO3jj(141692);
            var d = new DirectoryInfo(Path.Combine(this.FolderPath, b));
            if (!d.Exists)
                d.Create();
            c = Path.Combine(d.FullName,
              c + pNmpSKBMMaWj2IKBTh6.GjBT6aGO3jj(24702));
            // Append mode (true) means a repeated file name adds to the existing file instead of
            // replacing it.
            using (var fs = new StreamWriter(c, true))
            {
                fs.Write(JsonConvert.SerializeObject(a));
            }
        }

        public OnlinePaymentPayme Settings
        {
            get => this.settings;
            set => this.settings = value;
        }

        private void EnsureFolder()
        {
            var a = new DirectoryInfo(FolderPath);
            if (!a.Exists)
            {
                a.Create();
            }
        }

        public void SaveSettings()
        {
            EnsureFolder();
            // Inactive settings are saved even with empty merchant_id or secret_key; when the
            // check throws, the existing file is left untouched.
            if (Settings.IsActive)
            {
                if (string.IsNullOrEmpty(Settings.merchant_id) ||
                    string.IsNullOrEmpty(Settings.secret_key))
                {
                    throw new Exception(pNmpSKBMMaWj2IKBTh6.GjBT6aGO3jj(151820));
                }
            }
            // The path is built by string concatenation rather than Path.Combine, so any separator
            // must come from one of the two strings; false overwrites the file.
            using (var sw = new StreamWriter(
              this.FolderPath + pNmpSKBMMaWj2IKBTh6.GjBT6aGO3jj(151900), false))
            {
                var json = JsonConvert.SerializeObject(Settings);
                // LoadSettings undoes these steps in reverse order: decrypt, then deserialize.
                json = StringCipher.EncryptString(json);
                sw.Write(json);
            }
            RaisePropertyChanged(pNmpSKBMMaWj2IKBTh6.GjBT6aGO3jj(54908));
        }

        public void LoadSettings()
        {
            if (!File.Exists(this.FolderPath +
                pNmpSKBMMaWj2IKBTh6.GjBT6aGO3jj(151900)))
            {
                throw new Exception(pNmpSKBMMaWj2IKBTh6.GjBT6aGO3jj(152148));
            }

            using (var sr = new StreamReader(
              this.FolderPath + pNmpSKBMMaWj2IKBTh6.GjBT6aGO3jj(151900), true))
            {
                var json = sr.ReadToEnd();
                json = StringCipher.DecryptString(json);
                // Replaces Settings wholesale; JSON text of null would leave Settings null.
                Settings = JsonConvert.DeserializeObject
                  <OnlinePaymentPayme>(json);
            }
            RaisePropertyChanged(pNmpSKBMMaWj2IKBTh6.GjBT6aGO3jj(54908));
        }
    }
}
