using DevExpress.LookAndFeel;
using System.Drawing;
using System.IO;

namespace BelriRa.Managers
{
    /// <summary>
    /// Keeps the chosen skin, palette and font in a settings file and applies them at start.
    /// </summary>
    public static class AppSkinManager
    {
        private const string FileName = "AppSkinSettings.json";

        public static AppSkinSettings Model { get; private set; } = new AppSkinSettings();

        public static void RestorePalette()
        {
            if (File.Exists(FileName))
                Model = FileManager.Load<AppSkinSettings>(FileName);
            if (!string.IsNullOrEmpty(Model.SkinName))
                UserLookAndFeel.Default.SetSkinStyle(Model.SkinName, Model.Palette);
            if (!string.IsNullOrEmpty(Model.FontName) && Model.FontSize > 0)
            {
                DevExpress.XtraEditors.WindowsFormsSettings.DefaultFont = new Font(Model.FontName, Model.FontSize);
                DevExpress.Utils.AppearanceObject.DefaultFont = new Font(Model.FontName, Model.FontSize);
            }
        }

        /// <summary>
        /// Takes the skin and palette in use and writes them with the font settings.
        /// </summary>
        public static void Save()
        {
            Model.SkinName = UserLookAndFeel.Default.SkinName;
            Model.Palette = UserLookAndFeel.Default.ActiveSvgPaletteName;
            FileManager.SaveToFile(FileName, Model);
        }
    }
}
