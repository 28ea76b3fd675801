/*
 * Exposes the licensing status, a machine hardware id and the running assembly's file version as
 * static properties.
 */
using System.ComponentModel.DataAnnotations;
using System.Diagnostics;
using System.Reflection;
using System.ServiceModel.Channels;

namespace BelriRa.Managers
{
    public static class AppLicenseManager
    {
        private static string hardwareId = string.Empty;

        public static bool IsLicensed { get { return dXNVZbD4i1JFa5JSQS3.mgshwGDK1DGh0AiPkNe.p3OATpltSGt(); } }


        public static string GetHardwareId()
        {
            return dXNVZbD4i1JFa5JSQS3.mgshwGDK1DGh0AiPkNe.QatATql6k7v(true, true, true, false);
        }

        /// <summary>
        /// Железо машина id
        /// </summary>
        public static string HardwareId
        {
            get
            {
                // The id is computed on first read and cached. An empty result is not cached, so
                // it is computed again on the next read.
                if (string.IsNullOrEmpty(hardwareId))
                {
                    hardwareId = GetHardwareId();
                }
                return hardwareId;
            }
        }



        public static string AppVersion
        {
            get
            {
                // The version comes from the executing assembly's file, not from the entry
                // assembly.
                return FileVersionInfo.GetVersionInfo(Assembly.GetExecutingAssembly().Location).FileVersion;
            }
        }
    }
}
