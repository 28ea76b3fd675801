using System;
using System.Drawing;
using System.Linq;
using System.Printing;
using System.Threading.Tasks;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Docking2010.Views.Tabbed;
using DevExpress.XtraEditors;
using ExcelDataReader;
using Newtonsoft.Json;
using LanvoLix;
using LanvoLix.Models.Settings;
using BelriRa.Helpers;
using BelriRa.Managers;
using BelriRa.Managers.xTraceUZ;
using BelriRa.MELDEVIOFiscalization;
using BelriRa.Properties;
using BelriRa.Views;
using BelriRa.Views.BarcodeReaderDevice;
using BelriRa.Views.InfoForms;
using BelriRa.Views.ProductOrderView;
using BelriRa.Views.Reports.ProductMovement;
using BelriRa.Views.RestView;
using BelriRa.Views.SaleView;
using BelriRa.Views.SaleView.SalePrint;
using BelriRa.Views.SearchByBranch;
using BelriRa.Views.ShiftView;
using BelriRa.Views.VirtualPOS;
using RawInput_dll;
using NordaRo.Helpers;

namespace BelriRa
{
    public partial class MainForm : BaseForm
    {
        public Form ActiveDocumentForm
        {
            // A floating document takes precedence over the docked active document; null means no
            // sale or return window is open.
            get
            {
                // Текущий документ
                if (tabbedView1 != null)
                {
                    // проверияем на наличие открытых окон
                    if (tabbedView1.ActiveFloatDocument != null)
                        return tabbedView1.ActiveFloatDocument.Control as Form;
                    // проверияем на наличие открытых окон
                    if (tabbedView1.ActiveDocument != null)
                        return tabbedView1.ActiveDocument.Control as Form;
                }

                return null;
            }
        }

        private Color _infoColor, _infoForeColor;

        public Color InfoColor
        {
            get { return _infoColor; }
            set { _infoColor = value; }
        }

        public Color InfoForeColor
        {
            get { return _infoForeColor; }
            set { _infoForeColor = value; }
        }

        /// <summary>
        /// Событие создающее окно продажи или возврата
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void saleAndReturnControl1_OpenSaleDetailEvent1(object sender, ItemClickEventArgs e)
        {
            try
            {
                OpenedDocumentWindowCreate();
            }
            catch (Exception exception)
            {
                exception.ShowError();
            }
        }

        /// <summary>
        /// Создает новое окно для продажи или возврата
        /// </summary>
        /// <exception cref="Exception"></exception>
        private void OpenedDocumentWindowCreate()
        {
            // Limit is 10 open documents; lacking the AddNewSale permission is reported with the
            // same message as reaching the limit.
            if (tabbedView1.Documents.Count >= 10 || !UserPermisionManager.HasAccess(Helpers.Constants.PERMISSION_KASSIR))
                throw new Exception("Создать лимит открытых окон!");

            var saleDetailForm = new SaleDetailForm();
            saleDetailForm.MdiParent = this;
            // The handler returns focus to the rest search; a disposed window leaves the MDI parent by
            // itself (under Mono it is disposed while its close still reads its MdiParent).
            saleDetailForm.Disposed += SaleDetailForm_Disposed;
            saleDetailForm.Show();
            restView.Focus();
        }

        /// <summary>
        /// Событие при закрытии документа: фокус возвращается в поиск остатков
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SaleDetailForm_Disposed(object sender, EventArgs e)
        {
            restView.Focus();
        }

        private void RestoreOpenedDocuments()
        {
            try
            {
                // The flag keeps a second Load from starting another restore; it resets only when
                // starting the background task throws.
                if (IsRestoringPreviousDocuments)
                    return;

                IsRestoringPreviousDocuments = true;
                // Restoring documents and tab titles runs off the UI thread so the form can finish
                // loading.
                Task.Factory.StartNew(LoadOpenedDocumentsAndSetTitleTabs);
            }
            catch
            {
                IsRestoringPreviousDocuments = false;
            }
        }

        private void shiftOpenControl_ShiftDetailRefreshEvent1(object sender, ItemClickEventArgs e)
        {
            try
            {
                var shiftDetailForm = new ShiftDetailView();
                shiftDetailForm.ShowDialog();
                shiftDetailForm.Dispose();
            }
            catch (Exception exception)
            {
                exception.ShowError();
            }
        }

        private void OpenSelectedRowAndRefreshGridView()
        {
            try
            {
                ShowLoadingPanel();
                restView.LoadRest();
                CloseLoadingPanel();
            }
            catch (Exception exception)
            {
                CloseLoadingPanel();
                exception.ShowError();
            }
        }

        /// <summary>
        /// Открывает список продаж
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void saleSaleCheck_SaleRefreshEvent(object sender, ItemClickEventArgs e)
        {
            try
            {
                var saleDetailForm = new SaleListView();
                saleDetailForm.ShowDialog();
                saleDetailForm.Dispose();
            }
            catch (Exception exception)
            {
                exception.ShowError();
            }
        }

        #if LEFTOUT // the user's branch lists, the till's branch by machine name (Branch.Get...Async, BranchInfoManager) and StartWorkAutomatically exist in no file
        private async void MainFrom_Shown(object sender, EventArgs e)
        {
            try
            {
                ShowLoadingPanel();
                // Branches are loaded before the current POS branch is resolved; the branch lookup
                // uses the machine name as the POS id.
                UserBranches = await Branch.GetUserBranchesAsync();
                RestBranches = await Branch.GetRestBranchesAsync();
                // Only an empty, non-null list fails here; a null list of user branches passes
                // this check.
                if (UserBranches?.Any() == false)
                {
                    throw new Exception("У данного пользователя нет доступа к филиалам!");
                }

                BranchInfoManager.CurrentBranch = await Branch.GetBranchByPosIdAsync(Environment.MachineName);
                if (BranchInfoManager.CurrentBranch == null)
                {
                    throw new Exception($"Данный POS ({Environment.MachineName}) не привязан к аптеке!");
                }
                BranchInfoManager.UserBranches = UserBranches;

                // With automatic start, the shift open dialog is shown straight away and the rest
                // is refreshed after it.
                if (AppConfigManager.Model.StartWorkAutomatically)
                {
                    PubSub.RefreshMainForm();
                    shiftOpenControl_ShiftDetailRefreshEvent1(shiftOpenControl, new ItemClickEventArgs(shiftOpenControl));
                    PubSub.RefreshRest();
                }
            }
            finally
            {
                // These steps run even when loading fails, so the menus still refresh and the
                // waiting panel always closes. Shift buttons start disabled until a shift is
                // opened.
                PubSub.RefreshSaleMenuButton();
                PubSub.RefreshReturn();
                ButtonsIsEnabledForShift(false);
                CloseLoadingPanel();
            }
        }
#endif

        private void salePrintSettingsBarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                var salePrintSettingsForm = new SalePrintSettingsForm();
                salePrintSettingsForm.ShowDialog();
                // Print settings are reloaded after the dialog closes, so changes apply without a
                // restart.
                AppStateManager.SaleSettings = SalePrintSetting.LoadSettings();
            }
            catch (Exception exception)
            {
                exception.ShowError();
            }
        }

        private void orderControl_OpenProductOrderFormEvent(object sender, ItemClickEventArgs e)
        {
            try
            {
                var shiftDetailForm = new ProductOrderForm();
                shiftDetailForm.ShowDialog();
                shiftDetailForm.Dispose();
            }
            catch (Exception exception)
            {
                exception.ShowError();
            }
        }

        private void orderControl_ProductOrderListInputEvent(object sender, ItemClickEventArgs e)
        {
            try
            {
                var shiftDetailForm = new ProductOrderList();
                shiftDetailForm.ShowDialog();
                shiftDetailForm.Dispose();
            }
            catch (Exception exception)
            {
                exception.ShowError();
            }
        }

        private void orderControl_ProductSearchHistoryFormEvent(object sender, ItemClickEventArgs e)
        {
            try
            {
                var shiftDetailForm = new ProductSearchHistoryForm();
                shiftDetailForm.ShowDialog();
                shiftDetailForm.Dispose();
            }
            catch (Exception exception)
            {
                exception.ShowError();
            }
        }

        private void barButtonItem1_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                // Logout is ignored while the form is disabled, for example while a modal
                // operation holds it.
                if (!Enabled)
                    return;

                LogOutAndStartLoginForm();
            }
            catch (Exception exception)
            {
                exception.ShowError();
            }
        }

        private void barButtonItem2_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                var keyInfoForm = new KeyInfoForm();
                keyInfoForm.ShowDialog();
            }
            catch (Exception exception)
            {
                exception.ShowError();
            }
        }

        private void productMovementControl_OpenProductMovementFormEvent(object sender, ItemClickEventArgs e)
        {
            try
            {
                var shiftDetailForm = new ProductMovementViewForm();
                shiftDetailForm.ShowDialog();
                shiftDetailForm.Dispose();
            }
            catch (Exception exception)
            {
                exception.ShowError();
            }
        }

        private void barButtonItem3_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                LogOutAndStartLoginForm();
            }
            catch (Exception exception)
            {
                exception.ShowError();
            }
        }

        private void xReportBarItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                XReport();
            }
            catch (Exception exception)
            {
                exception.ShowError();
            }
        }

        private void xReportOfflineBarItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                var VirtualPosZReportForm = new VirtualPosZReportForm();
                VirtualPosZReportForm.ShowDialog();
                VirtualPosZReportForm.Dispose();
            }
            catch (Exception exception)
            {
                exception.ShowError();
            }
        }

        private void LogOutAndStartLoginForm()
        {
            try
            {
                // When called from a background thread, the logout is marshalled to the UI thread,
                // since forms and timers must be touched there.
                if (InvokeRequired)
                    Invoke(new Action(LogOutAndStartLoginForm));
                else
                {
                    // Timers are stopped before documents are saved, so a tick cannot change them
                    // while they are being written.
                    StopTimers();
                    SaveAllOpenedDocuments();

                    // The LogOut flag tells MainForm_FormClosing to skip the exit prompt on the
                    // close that follows.
                    AppStateManager.LogOut = true;
                    PubSub.InvokeOnClose();
                }
            }
            catch (Exception ex)
            {
                ex.ShowError();
            }
        }

        private void rawInput_InputEvent(object sender, InputEventArg e)
        {
            // Raw input arrives before KeyPress, so this flag decides how MainForm_KeyPress and
            // MainForm_KeyDown treat the same keystroke. The device matches on either its source
            // or its device name.
            AppConfigManager.InputFromBarcodeDevice =
                AppConfigManager.Model.BarcodeDeviceName == e.KeyPressEvent.Source ||
                AppConfigManager.Model.BarcodeDeviceName == e.KeyPressEvent.DeviceName;

            if (AppConfigManager.InputFromBarcodeDevice)
            {
                // Scanner characters must be read in the layout saved in targetInputLang; the
                // switch is skipped for the Enter key (VKey 13) and while the window is inactive.
                if (targetInputLang != null && e.KeyPressEvent.VKey != 13 &&
                    InputLanguage.CurrentInputLanguage.LayoutName != targetInputLang.LayoutName && ActiveForm == this)
                {
                    InputLanguage.CurrentInputLanguage = targetInputLang;
                }
            }

            // Focus moves to the rest search so scanned characters do not land in whatever control
            // the cashier last used.
            if (AppConfigManager.InputFromBarcodeDevice && !this.restView.searchRestControl.Focused)
            {
                restView.searchRestControl.Focus();
            }
        }

        private void MainForm_KeyPress(object sender, KeyPressEventArgs e)
        {
            // While a scanner is the input source, every key press is swallowed here and buffered
            // into _keyChars until carriage return ends the code.
            if (AppConfigManager.InputFromBarcodeDevice)
            {
                e.Handled = true;

                if (e.KeyChar != '\r')
                {
                    _keyChars += e.KeyChar;
                    return;
                }

                if (e.KeyChar == '\r')
                {
                    InputLanguage.CurrentInputLanguage = originalInputLang;

                    // Codes with the delayed no-cash receipt prefix are not products: the receipt
                    // number is extracted, the cheque is looked up, and not-closed documents are
                    // reloaded. The buffer is always cleared afterwards, even when the lookup
                    // fails.
                    if (_keyChars.StartsWith(PAMPSLBLgyTTDNc4uTc.pNmpSKBMMaWj2IKBTh6.GjBT6aGO3jj(27156)))
                    {
                        try
                        {
                            ShowLoadingPanel();
                            var num = DelayedReceiptHelper.GetCheckNumber(_keyChars);

                            viewModel.SearchCheque(num);
                            PubSub.LoadNotClosedDocuments();
                        }
                        catch (Exception ex)
                        {
                            CloseLoadingPanel();
                            ex.ShowError();
                        }

                        CloseLoadingPanel();

                        _keyChars = string.Empty;
                        return;
                    }

                    // Product labels are treated specially only while fiscalization is enabled;
                    // otherwise the scanned text goes straight into the rest grid as a plain
                    // barcode.
                    if (_factory.IsFiscalizationEnabled && NordaRo.DataConfigurations.ProductLabelHelper.IsProductLabel(_keyChars))
                    {
                        // When the online check is on, any exception from the label parse or the
                        // status request drops the scan entirely, so the label is not added to the
                        // document.
                        if (AppConfigManager.Model.ProductLabelCheckOnline)
                        {
                            try
                            {
                               ProductLabelInfoForAPI productLabelInfoForApi =  NordaRo.DataConfigurations.ProductLabelHelper.GetProductLabelInfoForAPI(_keyChars);
                               xTraceResponseRootModel xTraceResponseRootModel =
                                   xTraceUzManager.Manager.CheckStatusOnline(productLabelInfoForApi.ProductLabel);

                               if (xTraceResponseRootModel.Results == null || xTraceResponseRootModel.Results.Count == 0 || xTraceResponseRootModel.Results[0].TurnoverData.OwnerInfo == null)
                                {
                                    Helpers.XtraMessageBoxHelper.ShowError("Продукт с таким данным не зарегистрирован!", null);
                                    _keyChars = string.Empty;
                                    return;
                                }
                            }
                            catch (Exception exception)
                            {
                                exception.ShowError();
                                _keyChars = string.Empty;
                                return;
                            }
                        }

                        // Reached when the online check is off or the label passed it; the label
                        // is searched or added in the active document.
                        restView.QRCode(_keyChars);
                    }
                    else
                    {
                        restView.restGridView.Focus();
                        restView.PredicateQRCode(_keyChars);
                    }
                    _keyChars = string.Empty;
                    return;
                }
            }
            else
            {
                // Keyboard input from a non-scanner device discards any partial scan, so stray
                // characters never join the next scanned code.
                _keyChars = string.Empty;
            }
        }

        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // A close already cancelled by another handler is left alone.
                if (e.Cancel)
                    return;

                // On logout or a confirmed exit the window's events and raw input are released by
                // DisposeResources below; an answer No returns before it.
                if (AppStateManager.LogOut)
                {
                    StopBackgroundServices();
                    SaveAllOpenedDocuments();
                }

                //Chiqish oyna ogohlantiradi
                else if (DevExpress.XtraEditors.XtraMessageBox.Show("Вы хотите закрыть программу?", "Вопрос",
                        MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    AppStateManager.ExitApp = true;
                    StopBackgroundServices();
                    SaveAllOpenedDocuments();
                }
                else
                {
                    // A cancelled close keeps the window's events, so it goes on working.
                    e.Cancel = true;
                    return;
                }
            }
            catch (Exception ex)
            {
                ex.ShowError();
            }

            try
            {
                // An exception here is logged and then rethrown.
                DisposeResources();
            }
            catch (Exception exception)
            {
                exception.ShowError();
                throw;
            }
        }

        /// <summary>
        /// Shortcut keys are ignored during scanner input, so scanned characters can never trigger
        /// payment or document actions.
        /// </summary>
        private void MainForm_KeyDown(object sender, KeyEventArgs e)
        {
            if (AppConfigManager.InputFromBarcodeDevice)
                return;

            // Выйти в остаток
            if (e.KeyCode == Keys.Escape)
            {
                restView.searchRestControl.Focus();
            }

            // нал быстрая оплата
            if (e.KeyCode == Keys.F9)
            {
                var saleDetailForm = ActiveDocumentForm as IPaymentSupportForm;
                saleDetailForm?.PaymentByCash();
                (ActiveDocumentForm as ReturnDetailForm)?.ShowCancelPaymentForm(false, PaymentTypeEnum.Humo);
            }

            // КИЯ просканировать
            if (e.KeyCode == Keys.F11)
            {
                var saleDetailForm = ActiveDocumentForm as IPaymentSupportForm;
                saleDetailForm?.PayByCard(PaymentTypeEnum.Uzcard);
                (ActiveDocumentForm as ReturnDetailForm)?.ShowCancelPaymentForm(true, PaymentTypeEnum.Uzcard);
            }

            // ХУМО просканировать
            if (e.KeyCode == Keys.F10)
            {
                var saleDetailForm = ActiveDocumentForm as IPaymentSupportForm;
                saleDetailForm?.PayByCard(PaymentTypeEnum.Humo);
                (ActiveDocumentForm as ReturnDetailForm)?.ShowCancelPaymentForm(true, PaymentTypeEnum.Humo);
            }

            // Открыть оплату
            if (e.KeyCode == Keys.F12)
            {
                var saleDetailForm = ActiveDocumentForm as SaleDetailForm;
                saleDetailForm?.Payment();
            }

            // плюс к количество товара
            if (e.KeyCode == Keys.F6)
            {
                var saleDetailForm = ActiveDocumentForm as SaleDetailForm;
                saleDetailForm?.PlusProductQuantityInSaleDetail();
            }

            if (e.KeyCode == Keys.F7)
            {
                try
                {
                    var saleDetailForm = ActiveDocumentForm as SaleDetailForm;
                    saleDetailForm?.DeleteSaleItem();
                }
                catch (Exception ex)
                {
                    ex.ShowError();
                }
            }

            if (e.KeyCode == Keys.F8)
            {
                try
                {
                    restView.ShowAnalogForm();
                }
                catch (Exception ex)
                {
                    ex.ShowError();
                }
            }

            if (e.KeyCode == Keys.Tab)
            {
                // The Tab key toggles focus between the rest grid and the grid of the active sale
                // or return document.
                e.Handled = Capture;

                if (restView.restGridView.IsFocusedView)
                {
                    if (ActiveDocumentForm is SaleDetailForm)
                        (ActiveDocumentForm as SaleDetailForm).gridView1.Focus();

                    if (ActiveDocumentForm is ReturnDetailForm)
                        (ActiveDocumentForm as ReturnDetailForm).gridView1.Focus();
                }
                else
                {
                    this.restView.restGridView.Focus();
                }
            }

            // Продажа
            if (e.KeyCode == Keys.F4)
            {
                try
                {
                    OpenedDocumentWindowCreate();
                }
                catch (Exception ex)
                {
                    ex.ShowError();
                }
            }

            // Добавить в заявку
            if (e.Control && e.KeyCode == Keys.Insert)
            {
                var prod = restView.CurrentRow();
                if (prod == null) return;
                var shiftDetailForm = new ProductOrderForm(prod.ProductName, prod.ProductId);
                shiftDetailForm.ShowDialog();
            }

            // Старая КИЗ
            if (e.Control && e.KeyCode == Keys.M || e.KeyCode == Keys.Multiply)
            {
                try
                {
                    e.Handled = Capture;
                    (ActiveDocumentForm as IPaymentSupportForm)?.ShowProductLabelEntryForm();
                }
                catch (Exception ex)
                {
                    ex.ShowError();
                }
            }

            // КИЗ ДМДЛ
            if (e.Control && e.KeyCode == Keys.D || e.KeyCode == Keys.F2)
            {
                try
                {
                    e.Handled = Capture;

                    if (ActiveDocumentForm == null)
                        OpenedDocumentWindowCreate();
                    
                    (ActiveDocumentForm as IPaymentSupportForm)?.ShowDMEDReceiptInputForm();
                }
                catch (Exception ex)
                {
                    ex.ShowError();
                }
            }
        }

        private void barCodeSetting_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                // Open documents are saved before the barcode device setup and reloaded after it,
                // and the configuration is reread to pick up the new device name.
                SaveAllOpenedDocuments();
                var barcodeDefindeDetailView = new BarcodeDefindeDetailView();
                barcodeDefindeDetailView.ShowDialog();
                OpenNotClosedSales();
                AppConfigManager.Init();
            }
            catch (Exception ex)
            {
                ex.ShowError();
            }
        }

        private void barCodeClearSetting_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                // An empty device name means no raw-input source will match, so all input is then
                // handled as keyboard input.
                AppConfigManager.Model.BarcodeDeviceName = string.Empty;
                AppConfigManager.Save();

                DevExpress.XtraEditors.XtraMessageBox.Show(
                    "Внимание: Настройка устройства была удалена!",
                    $@"Информация",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Information
                );
            }
            catch (Exception exception)
            {
                exception.ShowError();
            }
        }

        private async void barButtonItem4_ItemClick(object sender, EventArgs e)
        {
            try
            {
                var vPosXReportForm = new VirtualPosZReportForm();
                vPosXReportForm.ShowDialog();
                PubSub.RefreshRest();
            }
            catch (Exception exception)
            {
                exception.ShowError();
            }
        }

        private void mxikSycerBarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                var vPosXReportForm = new MxikSycerForm();
                vPosXReportForm.ShowDialog();
                PubSub.RefreshRest();
            }
            catch (Exception exception)
            {
                exception.ShowError();
            }
        }

        private void mxikSycerListBarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
#pragma warning disable 618
                System.Diagnostics.Process.Start($"http://{AppStateManager.Domain}/Web/Mxiks.aspx");
#pragma warning restore 618
            }
            catch (Exception exception)
            {
                exception.ShowError();
            }
        }

        private void productLabelListBarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
#pragma warning disable 618
                System.Diagnostics.Process.Start($"http://{AppStateManager.Domain}/Web/ProductLabels.aspx");
#pragma warning restore 618
            }
            catch (Exception exception)
            {
                exception.ShowError();
            }
        }

        #if LEFTOUT // SearchByBranchForm exists in no file
        private void filiaBarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                var searchProductForm = new SearchByBranchForm();
                searchProductForm.ShowDialog();
                searchProductForm.Dispose();
            }
            catch (Exception exception)
            {
                exception.ShowError();
            }
        }
#endif

        private void syncBarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                PubSub.StartSync(true);
            }
            catch (Exception exception)
            {
                exception.ShowError();
            }
        }

        private void RestartSync(bool syncAll)
        {
            try
            {
                // The sync state is reset before the tick. _syncAll is assigned only after the
                // tick has queued RunSync, so the new run may still see the old value.
                SyncAppStatManager.Manager.ResetState();
                syncTimer_Tick(null, null);
                _syncAll = syncAll;
            }
            catch (Exception exception)
            {
                exception.WriteErrorToFile();
            }
        }

        private void syncTimer_Tick(object sender, EventArgs e)
        {
            // Only one sync runs at a time; ticks that arrive while _isSyncing is set are dropped,
            // not queued.
            if (_isSyncing)
                return;

            // Sync runs on a thread-pool task so the UI timer tick returns at once.
            Task.Factory.StartNew(RunSync);
        }
    }
}
