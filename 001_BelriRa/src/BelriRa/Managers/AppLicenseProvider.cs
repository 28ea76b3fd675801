using System;
using System.ComponentModel;
using BelriRa.Managers;

namespace sRv2XK0MVyWrZRmVIOn
{
    /// <summary>
    /// The program's licence provider: it grants a licence only while the licensing library reports
    /// this machine as licensed.
    /// </summary>
    internal class txRZ4b0fpYMP8kbJhG4 : LicenseProvider
    {
        public override License GetLicense(LicenseContext context, Type type, object instance, bool allowExceptions)
        {
            if (AppLicenseManager.IsLicensed)
                return new AppLicense(AppLicenseManager.HardwareId);
            if (allowExceptions)
                throw new LicenseException(type, instance, "Нет лицензии на " + type.FullName);
            return null;
        }

        private class AppLicense : License
        {
            private readonly string key;

            public AppLicense(string key)
            {
                this.key = key;
            }

            public override string LicenseKey => key;

            public override void Dispose()
            {
            }
        }
    }
}
