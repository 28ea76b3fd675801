/*
 * Asks an update server whether a newer build exists and can start the updater, returning whether
 * an update was found. The check is skipped in test mode and before the configured update-after
 * date, and any exception yields false.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Threading.Tasks;
using Baracode.Updater.Client;
using Baracode.Updater.Server;

namespace BelriRa.Managers
{
    public static class AppUpdateManager
    {
        internal static async Task<bool> CheckForUpdateAsync(bool autostart = true)
        {
            try
            {
                if (AppStateManager.IsTestMode)
                {
                    return false;
                }
                var url = PAMPSLBLgyTTDNc4uTc.pNmpSKBMMaWj2IKBTh6.GjBT6aGO3jj(164288);
                var client = new UpdateClient(url);
                var app = AppSettingsManager.Manager.GetAppUpdateSettings();
                // The date comparison uses database time, not the local clock.
                var now = new Views.BaseViewModel().GetDatabaseTime();
                // The request carries this machine's hardware id as a header.
                var headers = new List<KeyValue>()
                {
                    new KeyValue(PAMPSLBLgyTTDNc4uTc.pNmpSKBMMaWj2IKBTh6.GjBT6aGO3jj(164406), AppLicenseManager.GetHardwareId())
                };
                // The date test runs first, so the server is queried only once the date has
                // passed. The blocking query runs on a task, which the caller awaits.
                if (app.POSUpdateAfteDate < now && await Task.Factory.StartNew(() => client.UpdateAvailable(headers)))
                {
                    // When autostart is false, the caller only learns that an update exists.
                    if (autostart)
                    {
                        client.StartUpdateProcess(Assembly.GetEntryAssembly().Location, false);
                    }
                    return true;
                }
                return false;
            }
            catch
            {
                return false;
            }
        }
    }
}
