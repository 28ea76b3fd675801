/*
 * Holds the settings for a virtual point-of-sale integration and stores them as JSON. The view
 * model starts with defaults: 58 mm paper, disabled, and preset token and address strings. Save
 * checks the required fields only when the integration is enabled, then writes indented JSON to
 * the first path. Load and LoadSettings first move any file at that path into a second file
 * through FileManager and delete the original, then read from the second file. Because Save writes
 * to the first path, saved data reaches the second path only on the next Load or LoadSettings
 * call, and ClearSmethig depends on that order.
 */
using Newtonsoft.Json;
using BelriRa.Managers;
using System;
using Strings = PAMPSLBLgyTTDNc4uTc.pNmpSKBMMaWj2IKBTh6;
namespace BelriRa.Views.VirtualPOS
{
    /// <summary>
    /// Plain data object that is serialized to and from JSON; each DisplayName attribute gives the
    /// label shown for its property.
    /// </summary>
    public class EPosSettingsModel
    {
        #region "Properties"
        [System.ComponentModel.DisplayName("Включен")]
        public bool IsEnabled { get; set; }
        [System.ComponentModel.DisplayName("e-pos API адрес")]
        public string APIAddress { get; set; }
        [System.ComponentModel.DisplayName("Токен")]
        public string Token { get; set; }
        [System.ComponentModel.DisplayName("ИНН компании, которой принадлежит касса")]
        public string INN { get; set; }
        [System.ComponentModel.DisplayName("Адрес регистрации кассы. Убедитесь, что указывается правильный адрес")]
        public string СompanyAddress { get; set; }
        [System.ComponentModel.DisplayName("Размер печатаемого чека: поддерживаются 58 или 80 мм.")]
        public int PaperSize { get; set; }
        [System.ComponentModel.DisplayName("Название компании (как зарегистрировано в реестре)")]
        public string СompanyName { get; set; }
        [System.ComponentModel.DisplayName("Номер телефона компании для отображения в печатаемом чеке.")]
        public string CompanyPhoneNumber { get; set; }
        #endregion
    }
    public class EPosSettingsViewModel : BaseViewModel
    {
        #region "Fields"
        /// <summary>
        /// Load replaces this whole instance, and bindings see the new object only through the
        /// property-changed notification that Load raises.
        /// </summary>
        private EPosSettingsModel _Settings;
        private static string SettingsFilePath = Strings.GjBT6aGO3jj(56836);
        private static string ShiftFilePath = Strings.GjBT6aGO3jj(56860);
        #endregion

        #region "Constructors"
        public EPosSettingsViewModel() : base()
        {
            // These values apply until Load finds a stored file; with IsEnabled false, Save can
            // write them without the required-field checks.
            _Settings = new EPosSettingsModel
            {
                PaperSize = 58,
                IsEnabled = false,
                Token = Strings.GjBT6aGO3jj(56436),
                APIAddress = Strings.GjBT6aGO3jj(56482)
            };
        }
        #endregion

        #region "Properties
        public EPosSettingsModel Settings
        {
            get
            {
                return _Settings;
            }
            set
            {
                _Settings = value;
            }
        }
        #endregion

        #region "Methods"
        /// <summary>
        /// Сохраняет текущий объект EposSettings в файл
        /// </summary>
        public void Save()
        {
            // When the integration is disabled, a blank INN, token, address or name still saves;
            // when it is enabled, the first empty field throws and no file is written.
            if (Settings.IsEnabled)
            {
                if (string.IsNullOrEmpty(Settings.INN))
                    throw new Exception(Strings.GjBT6aGO3jj(56540));
                if (string.IsNullOrEmpty(Settings.Token))
                    throw new Exception(Strings.GjBT6aGO3jj(56596));
                if (string.IsNullOrEmpty(Settings.СompanyAddress))
                    throw new Exception(Strings.GjBT6aGO3jj(56656));
                if (string.IsNullOrEmpty(Settings.СompanyName))
                    throw new Exception(Strings.GjBT6aGO3jj(56752));
            }
            var jsonStr = JsonConvert.SerializeObject(Settings, Formatting.Indented);
            // Overwrites the first path rather than the file that Load reads last, so the next
            // Load moves this content across.
            System.IO.File.WriteAllText(SettingsFilePath, jsonStr);
        }

        public void Load()
        {
            // A file at the first path is re-saved to the second path and then deleted, so the
            // check below reads the moved content.
            if (System.IO.File.Exists(SettingsFilePath))
            {
                var s = System.IO.File.ReadAllText(SettingsFilePath);
                Settings = JsonConvert.DeserializeObject<EPosSettingsModel>(s);
                FileManager.SaveToFile(ShiftFilePath, Settings, true);
                System.IO.File.Delete(SettingsFilePath);
            }
            // This check runs whether or not a move happened; if neither file exists, Settings
            // keeps its current object.
            if (System.IO.File.Exists(ShiftFilePath))
            {
                Settings = FileManager.Load<EPosSettingsModel>(ShiftFilePath, true);
            }
            // Raised even when nothing was loaded, so bindings refresh in every case.
            RaisePropertyChanged(Strings.GjBT6aGO3jj(54908));
        }

        /// <summary>
        /// Static version for callers without an instance: it does the same move, and with no
        /// stored file it returns a new model with default field values, so PaperSize is 0, not the
        /// constructor's 58.
        /// </summary>
        public static EPosSettingsModel LoadSettings()
        {
            if (System.IO.File.Exists(SettingsFilePath))
            {
                var s = System.IO.File.ReadAllText(SettingsFilePath);
                var setting = JsonConvert.DeserializeObject<EPosSettingsModel>(s);
                FileManager.SaveToFile(ShiftFilePath, setting, true);
                System.IO.File.Delete(SettingsFilePath);
            }
            if (System.IO.File.Exists(ShiftFilePath))
            {
                return FileManager.Load<EPosSettingsModel>(ShiftFilePath, true);
            }
            return new EPosSettingsModel();
        }

        /// <summary>
        /// Acts only when the first path exists: Load moves that file, disabling the integration
        /// lets Save skip the required-field checks, and Save writes to the first path again for
        /// the next Load to move.
        /// </summary>
        internal void ClearSmethig()
        {
            if (System.IO.File.Exists(SettingsFilePath))
            {
                Load();
                Settings.IsEnabled = false;
                Save();
            }
        }
        #endregion

    }


}
