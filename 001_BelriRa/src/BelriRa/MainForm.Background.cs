using System;
using System.Diagnostics;
using System.Linq;
using System.Threading.Tasks;
using DevExpress.XtraEditors;
using BelriRa.Common;
using BelriRa.Managers;
using NordaRo.Helpers;
using BelriRa.Services;
using BelriRa.Views;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraBars;
using Microsoft.AspNet.SignalR.Client;
using CydaLor.AdditionalServices;
using DevExpress.XtraPrinting;
using System.ServiceModel.Discovery;
using DevExpress.XtraEditors.Repository;
using System.Windows.Threading;
using System.Diagnostics.SymbolStore;
using System.Windows.Forms;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views;
using System.Drawing;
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
        private bool _isCheckingHub, _isCheckingTime, _isCheckingSession, _refreshRestRequested, isCheckingUpdate, IsRestoringPreviousDocuments, _isSyncing, _syncAll;
        private BarStaticItem syncStatusBarStaticItem;
        // Characters of a scanned code, gathered until Enter.
        private string _keyChars = string.Empty;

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

                restView.LoadRest();
                barCheckItem1.Checked = AppConfigManager.Model.ProductAutoOrder;
                // The handler is attached only after the saved value has been assigned, so loading
                // the setting does not fire the change handler.
                barCheckItem1.CheckedChanged += barCheckItem1_CheckedChanged;
                this.CloseLoadingPanel();
                // The loading panel is closed before this await, so the screen stays usable while
                // the connection is set up.
                await DoInititalize();

                string url = AdvertisingServerManager.GetIndexAppUrl();
                if (!string.IsNullOrEmpty(url))
                    AdvertisingServerManager.SendInitRetailInfoAsync(url, null);
                adViewControl.StartShowAds();

                try
                {
                    // The first call only checks whether an update is pending. The second call,
                    // with true, installs it. The install only happens when no document tabs are
                    // open, so no unfinished document is lost.
                    if (await AppUpdateManager.CheckForUpdateAsync(false) && this.tabbedView1.Documents.Count == 0)
                    {
                        await AppUpdateManager.CheckForUpdateAsync(true);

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
                if (await AppUpdateManager.CheckForUpdateAsync(false))
                {
                    // With documents open the update is postponed and reported to the advertising
                    // server; the next call tries again.
                    if (this.tabbedView1.Documents.Count == 0)
                    {
                        await AppUpdateManager.CheckForUpdateAsync(true);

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
                var domain = AppStateManager.Domain;
                // The client name joins the domain, branch and hardware id with "::" separators
                // and ends with ":NewApp". The hub can use it to tell each register apart.
                _centralHUBClient = new BelriRa.Managers.CentralHUBClient(10000, AppConfigManager.Model.CentralHubUrl, domain + "::" + AppStateManager.BranchName + "::" + AppLicenseManager.GetHardwareId() + ":NewApp",
                            "" + pName, v);
                _centralHUBClient.ConnectionStateChanged += hub_ConnectionStateChanged;
                await _centralHUBClient.Start();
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
                LogOutAndStartLoginForm();
            PubSub.RefreshData();
            _isCheckingSession = false;
        }

        private void DoLogout()
        {
            LogOutAndStartLoginForm();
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
                LogOutAndStartLoginForm();
            }
        }

        private void CheckNetworkTime()
        {
            DateTimeOffset? networkTime = InternetTime.GetNetworkTime();
            // If no network time is available, local time is used and the check passes. Only a
            // network time that fails IsValidTime raises.
            DateTime time = networkTime.HasValue ? networkTime.Value.DateTime : DateTime.UtcNow.ToLocalTime();
            if (networkTime.HasValue && !InternetTime.IsLocalTimeValid(time))
                throw new Exception("");
            _isCheckingTime = false;
        }

        // timer1 blinks the unfinished documents (timer_Tick); the others run the periodic checks.
        private void timer2_Tick(object sender, EventArgs e) => CheckUpdates();

        private void timer3_Tick(object sender, EventArgs e) => CheckInternetTime();

        private void timer4_Tick(object sender, EventArgs e)
        {
            if (_isCheckingSession)
                return;
            _isCheckingSession = true;
            CheckSession();
        }

        private void timer5_Tick(object sender, EventArgs e)
        {
            if (!_isCheckingHub)
                CheckCentralHub();
        }

        private void timer6_Tick(object sender, EventArgs e)
        {
            syncTimer_Tick(sender, e);
            timer_Tick_1(sender, e);
        }

        private Task DoInititalize() => InitSignalR();

        /// <summary>
        /// Asks the local sync service to sync; one run at a time.
        /// </summary>
        private void RunSync()
        {
            _isSyncing = true;
            try
            {
                SyncAppStatManager.Manager.InitWithDiscoverAsync();
                SyncAppStatManager.Manager.BeginSync();
            }
            catch (Exception ex)
            {
                ex.WriteErrorToFile();
            }
            finally
            {
                _isSyncing = false;
            }
        }

        /// <summary>
        /// Reopens the unclosed sales as tabs on the UI thread; the restore flag clears when done.
        /// </summary>
        private void LoadOpenedDocumentsAndSetTitleTabs()
        {
            try
            {
                Invoke(new Action(OpenNotClosedSales));
            }
            catch (Exception ex)
            {
                ex.WriteErrorToFile();
            }
            finally
            {
                IsRestoringPreviousDocuments = false;
            }
        }

        /// <summary>
        /// Closes the document tabs; their sales stay unclosed in the database and reopen at the next start.
        /// </summary>
        private void SaveAllOpenedDocuments()
        {
            foreach (var form in MdiChildren)
                form.Close();
        }

        private void StopBackgroundServices()
        {
            StopTimers();
            if (_centralHUBClient != null)
                StopCentralHubClient();
            ReleaseRawInput();
        }

        /// <summary>
        /// The shift's reports are enabled while a shift is open.
        /// </summary>
        private void ButtonsIsEnabledForShift(bool enabled)
        {
            barButtonItem4.Enabled = fiscalizationBarButtonItem.Enabled = enabled || AppStateManager.Shift != null;
        }

        // The document active before the receipt journal opened gets the focus back after it.
        private Form _tabBeforeJournal;

        private void OpenActiveTab() => _tabBeforeJournal = ActiveDocumentForm;

        private void CompleteActiveTab() => _tabBeforeJournal?.Activate();

        private void DisposeResources()
        {
            UnsubscribeEvents();
            ReleaseRawInput();
        }

        #if LEFTOUT // DocType has no Order; every branch is empty and nothing wires it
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
#endif
    }
}
