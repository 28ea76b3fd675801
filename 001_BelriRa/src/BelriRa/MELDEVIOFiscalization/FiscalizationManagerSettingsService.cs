using LanvoLix.Models.Documents.Sales;
using System.IO;
using BelriRa.Managers;
using System.Runtime.CompilerServices;

namespace BelriRa.MELDEVIOFiscalization
{
    /// <summary>
    /// Класс сервиса сохранения и загрузки настроек 
    /// </summary>
    public class FiscalizationManagerSettingsService
    {
        /// <summary>
        /// Укаазываем имя файла настроек
        /// </summary>
        private static string _settingsFile = @"FiscalizationManagerSettings.xml";

        /// <summary>
        /// Метод сохранения настроек в файл
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Save(VirtualPOSManagerFactorySettings setting)
        {
            // The file name has no directory, so it resolves against the process working
            // directory.
            FileManager.SaveToFile(_settingsFile, setting, true);
        }

        /// <summary>
        /// Метод загрузки настроек из файла
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static VirtualPOSManagerFactorySettings Load()
        {
            // These defaults match the factory's field initializer, so a missing file behaves the
            // same as no settings at all.
            if(File.Exists(_settingsFile))
                return FileManager.Load<VirtualPOSManagerFactorySettings>(_settingsFile, true);
            else
            {
                return new VirtualPOSManagerFactorySettings()
                {
                    IsEnable = false,
                    FiscalizationAppType = FiscalizationAppType.None
                };
            }
        }

        /// <summary>
        /// Проверка на то что сконфигурирован ли менеджер
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool IsConfigurated()
        {
            // This only checks that the file exists; its contents are not read or validated.
            return File.Exists(_settingsFile);
        }
    }
}
