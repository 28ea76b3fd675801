/*
 * Holds receipt print settings (header, company details, contact info, footer and logo) and
 * persists them as JSON at FilesPathsAndData.PrintSetting through Newtonsoft.Json; the DisplayName
 * attributes supply Russian labels for showing each property.
 */
using System.ComponentModel;
using System.IO;
using Newtonsoft.Json;

namespace BelriRa.Views.SaleView.SalePrint
{
    public class SalePrintSetting
    {
        [DisplayName("Заголовок")]
        public string Header { get; set; }
        [DisplayName("Юридический название")]
        public string OficcialName { get; set; }
        [DisplayName("ИНН")]
        public string INN { get; set; }
        [DisplayName("Адрес")]
        public string Address { get; set; }
        [DisplayName("Телефон")]
        public string PnoneNumber { get; set; }
        [DisplayName("Конце")]
        public string Footer { get; set; }

        [DisplayName("Логотип")]
        public string CaptionLogoFileName { get; set; }
        [DisplayName("Надпись логотипа")]
        public string CaptionLogoText { get; set; }

        public static SalePrintSetting LoadSettings()
        {
            // A missing file yields a new instance with every property null instead of an
            // exception.
            if(!SettingsExists)
                return new SalePrintSetting();

            var setting =
                JsonConvert.DeserializeObject<SalePrintSetting>(File.ReadAllText(FilesPathsAndData.PrintSetting));

            return setting;
        }

        public void SaveSettings()
        {
            // All public properties are written, replacing any existing file content.
            var json = JsonConvert.SerializeObject(this);
            File.WriteAllText(FilesPathsAndData.PrintSetting, json);
        }

        /// <summary>
        /// Checks the disk on each access; nothing is cached.
        /// </summary>
        public static bool SettingsExists => File.Exists(FilesPathsAndData.PrintSetting);
    }
}
