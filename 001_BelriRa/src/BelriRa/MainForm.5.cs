using System;
using System.Diagnostics;
using System.Linq;
using System.Threading.Tasks;
using DevExpress.XtraEditors;
using BelriRa.Commands;
using BelriRa.Common;
using BelriRa.Delivery;
using BelriRa.Entity.DataModel;
using BelriRa.Managers;
using BelriRa.Queries;
using BelriRa.Services;
using BelriRa.Views;
using BelriRa.Repositories;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraBars;
using Microsoft.AspNet.SignalR.Client;
using CydaLor.AdditionalServices;
using BelriRa.Managers.Printing;
using DevExpress.XtraPrinting;
using System.ServiceModel.Discovery;
using DevExpress.XtraEditors.Repository;
using System.Windows.Threading;
using System.Diagnostics.SymbolStore;
using System.Windows.Forms;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views;
using System.Drawing;
using BelriRa.Models;
using System.IO.Ports;
using System.Net.Http;
using DevExpress.XtraEditors.Controls;
using System.Diagnostics.Eventing;
using NordaRo.Helpers;

namespace BelriRa
{
    public partial class MainForm : BaseForm
    {
        // Guards of the periodic checks, the one-time stock refresh request and the sync status item.
        private bool _isCheckingHub, _isCheckingTime, _isCheckingSession, _refreshRestRequested;
        private BarStaticItem syncStatusBarStaticItem;

         /// <summary>
         /// Runs once when the form opens. The order matters: the timers start first, then products
         /// load, then the hub and sync setup in DoInititalize is awaited, and only after that come
         /// the advertising report and the update check.
         /// </summary>
         async void MainForm_Load(object sender, EventArgs e)
        {
            try
            {
                RestoreOpenedDocuments();
                this.ShowLoadingPanel();

                StartTimers();

                ShowLoadingPanel();

                RefreshProducts();
                checkProductAutoOrder.Checked = AppConfigManager.Model.ProductAutoOrder;
                // The handler is attached only after the saved value has been assigned, so loading
                // the setting does not fire the change handler.
                checkProductAutoOrder.CheckedChanged += checkProductAutoOrder_CheckedChanged;
                this.CloseLoadingPanel();
                // The loading panel is closed before this await, so the screen stays usable while
                // the connection is set up.
                await DoInititalize();

                string url = AdvertisingServerManager.GetIndexAppUrl();
                if (!string.IsNullOrEmpty(url))
                    AdvertisingServerManager.SendInitRetailInfoAsync(url, null);
                timerShowAds.StartShowAds();

                try
                {
                    // The first call only checks whether an update is pending. The second call,
                    // with true, installs it. The install only happens when no document tabs are
                    // open, so no unfinished document is lost.
                    if (await AppUpdateManager.CheckUpdateMSI(false) && this.tabbedView.Documents.Count == 0)
                    {
                        await AppUpdateManager.CheckUpdateMSI(true);

                        // Both calls are needed to end the process, so the installer can replace
                        // the program files.
                        System.Windows.Forms.Application.ExitThread();
                        System.Windows.Forms.Application.Exit();
                    }
                }
                catch (Exception ex)
                {
                    ex.WriteErrorToFile();
                }
            }
            catch (Exception ex)
            {
                this.CloseLoadingPanel();
                ex.WriteErrorToFile();
            }
        }
        /// <summary>
        /// Called repeatedly; the isCheckingUpdate flag stops a second check from starting while
        /// one is still awaiting. The finally block always clears the flag, even after an
        /// exception.
        /// </summary>
        private async void CheckUpdates()
        {
            if (isCheckingUpdate)
                return;
            try
            {
                isCheckingUpdate = true;
                if (await AppUpdateManager.CheckUpdateMSI(false))
                {
                    // With documents open the update is postponed and reported to the advertising
                    // server; the next call tries again.
                    if (this.tabbedView.Documents.Count == 0)
                    {
                        await AppUpdateManager.CheckUpdateMSI(true);

                        System.Windows.Forms.Application.ExitThread();
                        System.Windows.Forms.Application.Exit();

                    }
                    else
                        AdvertisingServerManager.SendMessageAsync("В Ошибка обновления.", null);
                }
            }
            catch (Exception ex)
            {
                isCheckingUpdate = false;
                ex.WriteErrorToFile();
            }
            finally
            {
                GC.Collect();
                isCheckingUpdate = false;
            }
        }

        private async Task InitSignalR()
        {
            try
            {
                var fileVersion = FileVersionInfo.GetVersionInfo(System.Reflection.Assembly.GetExecutingAssembly().Location);
                var v = fileVersion.FileVersion;
                var pName = fileVersion.ProductName;
                var domain = viewModel.GetDomainName();
                // The client name joins the domain, branch and hardware id with "::" separators
                // and ends with ":NewApp". The hub can use it to tell each register apart.
                centralHubClient = new BelriRa.Managers.CentralHUBClient(10000, "http://sync-hub.example:888/signalr", domain + "::" + AppStateManager.BranchName + "::" + AppLicenseManager.GetHardwareId() + ":NewApp",
                            "" + pName, v);
                centralHubClient.ConnectionStateChanged += hub_ConnectionStateChanged;
                await centralHubClient.Start();
            }
            catch (Exception ex)
            {
                ex.WriteErrorToFile();
            }
            
        }

        /// <summary>
        /// SignalR raises this event off the UI thread, so every change to status-bar items goes
        /// through Invoke. Any state other than the four handled here leaves the caption unchanged.
        /// </summary>
        private  void hub_ConnectionStateChanged(StateChange n)
        {
            this.Invoke(new Action(() =>
            {
                // HubConnected is true only in the Connected state; any other state, including
                // Reconnecting, counts as disconnected.
                AppStateManager.HubConnected = n.NewState == Microsoft.AspNet.SignalR.Client.ConnectionState.Connected;
                if (n.NewState == Microsoft.AspNet.SignalR.Client.ConnectionState.Disconnected)
                {
                    this.pitConnectionStatus.Caption = "Отключен";
                    this.pitConnectionStatus.ItemAppearance.Normal.ForeColor = System.Drawing.Color.Orange;
                }
                if (n.NewState == Microsoft.AspNet.SignalR.Client.ConnectionState.Connected)
                {
                    this.pitConnectionStatus.Caption = "Подключен";
                    this.pitConnectionStatus.ItemAppearance.Normal.ForeColor = System.Drawing.Color.Green;
                }

                if (n.NewState == Microsoft.AspNet.SignalR.Client.ConnectionState.Reconnecting)
                {
                    this.pitConnectionStatus.Caption = "Переподключение";
                    this.pitConnectionStatus.ItemAppearance.Normal.ForeColor = System.Drawing.Color.Red;
                }
                if (n.NewState == Microsoft.AspNet.SignalR.Client.ConnectionState.Connecting)
                {
                    this.pitConnectionStatus.Caption = "Подключение";
                    this.pitConnectionStatus.ItemAppearance.Normal.ForeColor = System.Drawing.Color.Orange;
                }
            }));
        }

        private void CheckCentralHub()
        {
            try
            {
                // The flag stays true while the check runs, and every exit path resets it to
                // false.
                _isCheckingHub = true;
                var t = SyncAppStatManager.Manager.GetState();

                // If the sync service channel is not open, or it returned no state, the status
                // item is hidden rather than showing stale data.
                if(SyncAppStatManager.Manager.CommunicationState != System.ServiceModel.CommunicationState.Opened   || t == null)
                {
                    this.syncStatusBarStaticItem.Visibility = BarItemVisibility.Never;
                    _isCheckingHub = false;
                    return;
                }
                // _refreshRestRequested requests a one-time remaining-stock refresh. It is cleared only once
                // the sync has actual data, that is, a status other than NoGet.
                if (_refreshRestRequested && t.Status != CydaLor.AdditionalServices.SyncStatus.NoGet)
                {
                    _refreshRestRequested = false;
                    PubSub.RefreshRest();
                }

                this.syncStatusBarStaticItem.Visibility = BarItemVisibility.Always;

                // Minutes are truncated. For example, 12.9 minutes since the last sync shows as
                // "12". Stop appends a suffix to the minutes, while NoGet and Error replace the
                // text entirely.
                string str = ((int)t.AfterSyncPassed.TotalMinutes).ToString();
                if (t.Status == CydaLor.AdditionalServices.SyncStatus.Stop)
                   str += " мин (отключен)";
                if (t.Status == CydaLor.AdditionalServices.SyncStatus.NoGet)
                   str = "нет данных";
                if (t.Status == CydaLor.AdditionalServices.SyncStatus.Error)
                    str = "Ошибка";

                this.syncStatusBarStaticItem.Caption = str;
                _isCheckingHub = false;
            }
            catch (Exception ex)
            {
                this.syncStatusBarStaticItem.Visibility = BarItemVisibility.Never;
                _isCheckingHub = false;
                ex.WriteErrorToFile();
            }
        }
        private void RefreshCurrentDocs()
        {
            try
            {
                NotCompletedDocs = viewModel.GetNotComplitedDocs();
                inSync = false;
            }
            catch (Exception ex)
            {
                ex.WriteErrorToFile();
            }
            

        }

        private void CheckSession()
        {
            // An invalid session logs out first. The data refresh below runs in either case.
            if (!AppStateManager.IsSessionValid())
                Logout();
            PubSub.RefreshData();
            _isCheckingSession = false;
        }

        private void DoLogout()
        {
            Logout();
        }

        /// <summary>
        /// The time query runs on a worker thread so the UI does not block. Any exception,
        /// including a network time judged invalid, forces a logout.
        /// </summary>
        private async void CheckInternetTime()
        {
            if (_isCheckingTime)
                return;
            try
            {
                _isCheckingTime = true;
                await Task.Factory.StartNew(new Action(CheckNetworkTime));
            }
            catch (Exception ex)
            {
                // The flag is cleared here on failure. On success, CheckNetworkTime clears it
                // itself.
                _isCheckingTime = false;
                ex.WriteErrorToFile();
                Logout();
            }
        }

        private void CheckNetworkTime()
        {
            DateTimeOffset? networkTime = InternetTime.GetNetworkTime();
            // If no network time is available, local time is used and the check passes. Only a
            // network time that fails IsValidTime raises.
            DateTime time = networkTime.HasValue ? networkTime.Value.DateTime : DateTime.UtcNow.ToLocalTime();
            if (networkTime.HasValue && !InternetTime.IsValidTime(time))
                throw new Exception("");
            _isCheckingTime = false;
        }

        private void ListOfCurrentDocs_DoubleClick(object sender, EventArgs e)
        {
            if (NotCompletedDocs.Where(c => c.docType == LanvoLix.Models.DocType.Sale && c.items.Count != 0).Count() > 0)
            {

            }
            else if (NotCompletedDocs.Where(c => c.docType == LanvoLix.Models.DocType.Order && c.items.Count != 0).Count() > 0)
            {

            }
            else if (NotCompletedDocs.Where(c => c.docType == LanvoLix.Models.DocType.Sale && c.items.Count != 0).Count() > 0)
            {

            }
            else if (NotCompletedDocs.Where(c => c.docType == LanvoLix.Models.DocType.Order && c.items.Count != 0).Count() > 0)
            {

            }
        }
    }
}
