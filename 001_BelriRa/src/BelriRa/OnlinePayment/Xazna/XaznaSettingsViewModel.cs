/*
 * Keeps Xazna payment settings in a view model, saves them as encrypted JSON to a file in a root
 * directory and reads them back, and appends any object as JSON to time-stamped files in per-day
 * subdirectories. The constructor sets the root path. SaveSettings and WriteToFile create that
 * directory first, while LoadSettings needs the settings file to exist already. Saving and loading
 * both raise a property-changed notification so bound views can refresh.
 */
using Newtonsoft.Json;
using BelriRa.Views;
using System;
using System.ComponentModel;
using System.IO;
using PAMPSLBLgyTTDNc4uTc;
using LanvoLix.Common;
using SYtxI70AoHUwMjp0EmY;
namespace BelriRa.OnlinePayment.Xazna
{
    public class XaznaSettingsViewModel : BaseViewModel
    {
        private string _RootDirectory;
        private XaznaSettings _Settings;

        public string RootDirectory
        {
            get { return _RootDirectory; }
            set { _RootDirectory = value; }
        }

        public XaznaSettingsViewModel(ISynchronizeInvoke synchronizeInvoke) : base(synchronizeInvoke)
        {
            XXTQFb0IK8ljZ3tfyDs.VbjPR1azf956s();
            _Settings = new XaznaSettings();
            RootDirectory = pNmpSKBMMaWj2IKBTh6.GjBT6aGO3jj(91314);
        }

        public XaznaSettings Settings
        {
            get { return _Settings; }
            set { _Settings = value; }
        }

        /// <summary>
        /// созадет каталог если его не существует.
        /// </summary>
        private void ThisReportWare()
        {
            // DirectoryInfo.Create runs only when the directory is missing, so repeated calls
            // leave existing contents untouched.
            var directory = new DirectoryInfo(RootDirectory);
            if (!directory.Exists)
                directory.Create();
        }

        public void WriteToFile(object data)
        {
            ThisReportWare();
            //создаем подкаталоги
            var dateSubDirectory = pNmpSKBMMaWj2IKBTh6.GjBT6aGO3jj(151750) + DateTime.Today.ToString(pNmpSKBMMaWj2IKBTh6.GjBT6aGO3jj(151762));
            // The name joins the formatted current time with the tick count, so two calls with the
            // same formatted time normally still get different files.
            var filename = DateTime.Now.ToString(pNmpSKBMMaWj2IKBTh6.GjBT6aGO3jj(151782)) + pNmpSKBMMaWj2IKBTh6.GjBT6aGO3jj(79206) + DateTime.Now.Ticks.ToString() + pNmpSKBMMaWj2IKBTh6.GjBT6aGO3jj(141692);

            //создаем дату суб каталог
            var dateSubDirectoryInfo = new DirectoryInfo(Path.Combine(RootDirectory, dateSubDirectory));
            // A new subdirectory appears the first time a write happens on a given day, and later
            // writes that day reuse it.
            if (!dateSubDirectoryInfo.Exists)
                dateSubDirectoryInfo.Create();

            filename = Path.Combine(dateSubDirectoryInfo.FullName, filename + pNmpSKBMMaWj2IKBTh6.GjBT6aGO3jj(24702));

            // Append mode means that if the file already exists, the new JSON is written directly
            // after its old content.
            using (StreamWriter sw = new StreamWriter(filename, true))
            {
                var result = JsonConvert.SerializeObject(data);
                sw.Write(result);
            }
        }
        /// <summary>
        /// Сохранить настройки в файл.
        /// </summary>
        public void SaveSettings()
        {
            ThisReportWare();

            // Credentials are filled in and checked only for active settings; inactive settings
            // are saved without any check.
            if (Settings.IsActive)
            {
                Settings.Login = pNmpSKBMMaWj2IKBTh6.GjBT6aGO3jj(153706);
                Settings.Password = pNmpSKBMMaWj2IKBTh6.GjBT6aGO3jj(153722);
                if (String.IsNullOrEmpty(Settings.merchandId) || String.IsNullOrEmpty(Settings.secretKey) || String.IsNullOrEmpty(Settings.Login) || String.IsNullOrEmpty(Settings.Password))
                    throw new Exception(pNmpSKBMMaWj2IKBTh6.GjBT6aGO3jj(151820));
            }

            // Passing false overwrites the file, so it holds only the latest saved settings.
            using (StreamWriter sw = new StreamWriter(RootDirectory + pNmpSKBMMaWj2IKBTh6.GjBT6aGO3jj(151900), false))
            {
                var ser = JsonConvert.SerializeObject(Settings);
                // Encryption follows serialization here, and LoadSettings reverses this by
                // decrypting before it deserializes.
                ser = StringCipher.EncryptString(ser);
                sw.Write(ser);
            }

            RaisePropertyChanged(pNmpSKBMMaWj2IKBTh6.GjBT6aGO3jj(54908));
        }

        public void LoadSettings()
        {
            // When the file is missing this throws, and the current Settings object stays
            // unchanged.
            if (!File.Exists(RootDirectory + pNmpSKBMMaWj2IKBTh6.GjBT6aGO3jj(151900)))
                throw new Exception(pNmpSKBMMaWj2IKBTh6.GjBT6aGO3jj(153766));

            using (StreamReader sw = new StreamReader(RootDirectory + pNmpSKBMMaWj2IKBTh6.GjBT6aGO3jj(151900), true))
            {
                var res = sw.ReadToEnd();
                res = StringCipher.DecryptString(res);
                // Settings is replaced by a new object, so code holding the previous instance will
                // not see the loaded values.
                Settings = JsonConvert.DeserializeObject<XaznaSettings>(res);
            }

            RaisePropertyChanged(pNmpSKBMMaWj2IKBTh6.GjBT6aGO3jj(54908));
        }
    }
}
