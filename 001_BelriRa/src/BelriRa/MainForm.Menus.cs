/*
 * Handles the main window's menu and toolbar actions. It also runs two timers: one makes menu
 * items blink while unfinished documents exist, the other starts a background document refresh.
 * Most handlers open a modal view and log any exception with WriteErrorToFile, so a failing view
 * leaves the main form running. Setting changes are written at once through AppConfigManager.Save.
 * The customer display lives in the _clientWindow field, and a JSON state file mirrors whether it
 * is open. Opening the display writes true and closing it writes false. Before a submenu pops up,
 * a stored true reopens the display through the same click handler.
 */
using BelriRa.Services;
using DevExpress.XtraEditors;
using DevExpress.XtraBars;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using BelriRa.Views.ClientWindow;
using BelriRa.Managers;
using BelriRa.Views.Settings;
using BelriRa.Views;
using BelriRa.Views.RestView;
using BelriRa.Views.SaleView;
using System.ComponentModel;
using BelriRa.Views.DocumentView.SaleView;
using System.IO;
using System.Drawing.Printing;
using BelriRa.Helpers;
using Managers.UDS;
using Managers;
using BelriRa.Views.MoneOperationView;
using BelriRa.Views.ShiftView;
using BelriRa.MELDEVIOFiscalization;
using System.Threading.Tasks;
using BelriRa.Views.CustomerView;
using BelriRa.Views.DocumentView;
using BelriRa.Views.Reports.SalesByUser;
using BelriRa.Views.SupplierView;
using ExcelDataReader;
using BelriRa.Views.ProductPromotion;
using BelriRa.Views.ProductLabel;
using BelriRa.Views.UDS;
using System.Linq.Expressions;
using NordaRo.Helpers;

namespace BelriRa
{
    public partial class MainForm : BaseForm
    {
        // Menu items that blink while unfinished documents exist, the item whose colours they return to,
        // the customer display button and the file that records whether the display was open.
        private BarSubItem normalColorsItem, notCompletedDocsItem;
        private BarButtonItem notCompletedSalesItem, notCompletedReturnsItem, barButtonItemClientWindow;
        /// <summary>
        /// The path is built from the current working directory when the form is constructed, so it
        /// depends on the directory the process was started in.
        /// </summary>
        private string clientWindowStateFile = Environment.CurrentDirectory + "\\AppFiles\\ClientWindowState.json";

        /// <summary>
        /// Each tick reads NotCompletedDocs and flips colours, so two ticks make one blink. Every
        /// exception is swallowed: a null list or a null user makes the tick do nothing, and the
        /// next tick tries again.
        /// </summary>
        void timer_Tick(object sender, EventArgs e)
        {
            try
            {
                // The main item blinks when an unfinished document belongs to the current user or
                // has no owner (Guid.Empty). For example, if the only documents belong to another
                // user, the else branch runs and the main item stays still.
                if (NotCompletedDocs.Any(i => i.OwnerId == AppStateManager.User.Id) || NotCompletedDocs.Any(i => i.OwnerId == Guid.Empty))
                {
                    // Toggles on the fore color: any color other than InfoForeColor switches the
                    // item to the info colors, otherwise it reverts to the colors of normalColorsItem.
                    if (notCompletedDocsItem.ItemAppearance.Normal.ForeColor != InfoForeColor)
                    {
                        notCompletedDocsItem.ItemAppearance.Normal.BackColor = InfoColor;
                        notCompletedDocsItem.ItemAppearance.Normal.ForeColor = InfoForeColor;
                    }
                    else
                    {
                        notCompletedDocsItem.ItemAppearance.Normal.ForeColor = normalColorsItem.ItemAppearance.Normal.ForeColor;
                        notCompletedDocsItem.ItemAppearance.Normal.BackColor = normalColorsItem.ItemAppearance.Normal.BackColor;
                    }
                }
                else
                    notCompletedDocsItem.ItemAppearance.Normal.BackColor = normalColorsItem.ItemAppearance.Normal.BackColor;

                // The sale and return checks look only at the document type and ignore the owner.
                // An unfinished sale by any user makes the sales item blink.
                if (NotCompletedDocs.Any(i => i.DocNormalType == DocNormalType.Sale))
                    SetItemInfoColor(notCompletedSalesItem);
                else
                    notCompletedSalesItem.ItemInMenuAppearance.Normal.BackColor = normalColorsItem.ItemAppearance.Normal.BackColor;

                if (NotCompletedDocs.Any(i => i.DocNormalType == DocNormalType.SaleReturn))
                    SetItemInfoColor(notCompletedReturnsItem);
                else
                    notCompletedReturnsItem.ItemInMenuAppearance.Normal.BackColor = normalColorsItem.ItemAppearance.Normal.BackColor;
            }
            catch { }
        }

        /// <summary>
        /// Flips a menu item between the info colors and the colors of normalColorsItem; called once per
        /// tick, so two ticks make one blink cycle.
        /// </summary>
        private void SetItemInfoColor(DevExpress.XtraBars.BarButtonItem barButtonItem)
        {
            // The toggle keys on back color here, unlike the fore-color check used for notCompletedDocsItem.
            if (barButtonItem.ItemInMenuAppearance.Normal.BackColor != InfoColor)
            {
                barButtonItem.ItemInMenuAppearance.Normal.BackColor = InfoColor;
                barButtonItem.ItemInMenuAppearance.Normal.ForeColor = InfoForeColor;
            }
            else
            {
                barButtonItem.ItemInMenuAppearance.Normal.BackColor = normalColorsItem.ItemAppearance.Normal.BackColor;
                barButtonItem.ItemInMenuAppearance.Normal.ForeColor = normalColorsItem.ItemAppearance.Normal.ForeColor;
            }
        }

        /// <summary>
        /// The blink timer reads this list on every tick, so assigning a new list takes effect on
        /// the next tick.
        /// </summary>
        public List<NotCompletedDocs> NotCompletedDocs { get => _notCompletedDocs; set => _notCompletedDocs = value; }

        /// <summary>
        /// inSync stops a new refresh from starting while the previous one is flagged as running.
        /// This method clears the flag only when StartNew itself throws; after a successful start
        /// the flag stays true here.
        /// </summary>
        private void timer_Tick_1(object sender, EventArgs e)
        {
            if (inSync)
            {
                return;
            }

            inSync = true;
            try
            {
                // StartNew runs RefreshCurrentDocs off the UI thread, so any control it touches must be
                // marshalled back to the form.
                Task.Factory.StartNew(RefreshCurrentDocs);
            }
            catch (Exception ex)
            {
                inSync = false;
                ex.WriteErrorToFile();
            }
        }

        /// <summary>
        /// Opens the sales-by-user report modally and disposes it once the dialog returns.
        /// </summary>
        private void barButtonItem81_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                SalesByUserListView salesByUserListView = new SalesByUserListView();
                salesByUserListView.ShowDialog();
                salesByUserListView.Dispose();
            }
            catch (Exception ex)
            {
                ex.WriteErrorToFile();
            }
        }

        /// <summary>
        /// Every splitter move saves the whole configuration at once, so the position survives a
        /// restart.
        /// </summary>
        private void splitterControl1_SplitterMoved(object sender, SplitterEventArgs e)
        {
            AppConfigManager.Model.SplitPosition = splitterControl1.SplitPosition;
            AppConfigManager.Save();
        }

        private void barButtonItemFontSize_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                FontSizeForm fontSizeForm = new FontSizeForm();
                fontSizeForm.ShowDialog();
            }
            catch (Exception ex)
            {
                ex.WriteErrorToFile();
            }
        }

        /// <summary>
        /// Releases the window handle after closing; any error from that is ignored.
        /// </summary>
        private void MainForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                this.DestroyHandle();
            }
            catch { }
        }

        private void barButtonItem30_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                CustomerPaymentListView customerPaymentListView = new CustomerPaymentListView();
                customerPaymentListView.ShowDialog();
                customerPaymentListView.Dispose();
            }
            catch (Exception ex)
            {
                ex.WriteErrorToFile();
            }
        }

        /// <summary>
        /// Checking the item asks for confirmation first. Any answer other than Yes unchecks it and
        /// returns before saving, so ProductAutoOrder is saved as true only after a Yes. Unchecking
        /// saves false with no prompt.
        /// </summary>
        private void barCheckItem1_CheckedChanged(object sender, ItemClickEventArgs e)
        {
            try
            {
                if (barCheckItem1.Checked && XtraMessageBox.Show(Informations.Infos.AutoOrderQuestion, Informations.Infos.AutoOrderCaption,
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                {
                    barCheckItem1.Checked = false;
                    return;
                }
                AppConfigManager.Model.ProductAutoOrder = barCheckItem1.Checked;
                AppConfigManager.Save();
            }
            catch (Exception ex)
            {
                ex.WriteErrorToFile();
            }
        }

        private void barButtonItem21_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                LoyaltyCardBalance s = new LoyaltyCardBalance();
                s.ShowDialog();
                s.Dispose();
            }
            catch (Exception ex)
            {
                ex.WriteErrorToFile();
            }
        }

        private void barButtonItem27_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                ProductMarketinListView marketinListView = new ProductMarketinListView();
                marketinListView.ShowDialog();
                marketinListView.Dispose();
            }
            catch (Exception ex)
            {
                ex.WriteErrorToFile();
            }
        }

        private void barButtonItem53_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                SupplierPaymentListView supplierPaymentListView = new SupplierPaymentListView();
                supplierPaymentListView.ShowDialog();
                supplierPaymentListView.Dispose();
            }
            catch (Exception ex)
            {
                ex.WriteErrorToFile();
            }
        }

        /// <summary>
        /// Opens a report page on the domain held in AppStateManager.Domain, through the shell's
        /// default URL handler. A failure, such as an unset domain or no handler, is only logged.
        /// </summary>
        private void barButtonItem51_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                Process.Start(@"https://" + AppStateManager.Domain + @"/report/jdpLogin/st/Biznesh/call/balans");
            }
            catch (Exception ex)
            {
                ex.WriteErrorToFile();
            }
        }

        private void barButtonItem72_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                Process.Start(@"https://" + AppStateManager.Domain + @"/report/jdpLogin/st/Biznesh/call/kasler#contentr2");
            }
            catch (Exception ex)
            {
                ex.WriteErrorToFile();
            }
        }

        private void barButtonItem73_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                Process.Start(@"https://" + AppStateManager.Domain + @"/report/jdpLogin/st/Biznesh/call/dphisoblangan");
            }
            catch (Exception ex)
            {
                ex.WriteErrorToFile();
            }
        }

        /// <summary>
        /// Empty handler; clicking this item does nothing.
        /// </summary>
        private void barButtonItem74_ItemClick(object sender, ItemClickEventArgs e)
        {
        }

        private void barButtonItem63_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                MoneyOperationListView moneyOperation = new MoneyOperationListView();
                moneyOperation.ShowDialog();
                moneyOperation.Dispose();
            }
            catch (Exception ex)
            {
                ex.WriteErrorToFile();
            }
        }

        /// <summary>
        /// After the settings dialog closes, the fiscalization factory is rebuilt and the fiscal
        /// functions are reassigned, so the new device settings take effect without a restart.
        /// </summary>
        private void barButtonItem10_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                ODSManagerSettingsForm oDSManagerSettingsForm = new ODSManagerSettingsForm();
                oDSManagerSettingsForm.ShowDialog();
                _factory = new FiscalizationManagerFactory();
                SetFiscalizationFunctions();
            }
            catch (Exception ex)
            {
                ex.WriteErrorToFile();
            }

            // This step is in its own try, so the configuration is reloaded even when the dialog
            // or the factory rebuild throws.
            try
            {
                AppConfigManager.Init();
            }
            catch (Exception ex)
            {
                ex.WriteErrorToFile();
            }

        }

        private void barButtonItem64_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                ShiftListViewForm shiftListView = new ShiftListViewForm();
                shiftListView.ShowDialog();
            }
            catch (Exception ex)
            {
                ex.WriteErrorToFile();
            }
        }

        /// <summary>
        /// Only one customer display exists at a time; a second click while it is open does
        /// nothing. The state file is set to true before the form is built, so the next submenu
        /// popup tries to reopen it even if construction here throws.
        /// </summary>
        private void barButtonItemClientWindow_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                if (_clientWindow != null)
                {
                    return;
                }
                FileManager.SaveToFile(clientWindowStateFile, true);

                _clientWindow = new ClientWindowForm();
                // This subscription routes a close by the user through CloseClientWindow, which
                // writes false to the state file and clears _clientWindow.
                _clientWindow.FormClosing += clientWindowForm_FormClosing;
                _clientWindow.Show();
                (ActiveDocumentForm as SaleDetailForm)?.UpdateClientWindow();
            }
            catch (Exception ex)
            {
                ex.WriteErrorToFile();
            }
        }

        private void clientWindowForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                CloseClientWindow();
            }
            catch (Exception ex)
            {
                ex.WriteErrorToFile();
            }
        }

        /// <summary>
        /// Closing from the menu and closing the display window itself both go through
        /// CloseClientWindow.
        /// </summary>
        private void barButtonItem22_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                CloseClientWindow();
            }
            catch (Exception ex)
            {
                ex.WriteErrorToFile();
            }
        }

        /// <summary>
        /// The handler is detached before Close. Otherwise Close would raise FormClosing, which
        /// calls this method again while _clientWindow is still set. Nulling the field afterwards
        /// lets the next open click build a new window.
        /// </summary>
        private void CloseClientWindow()
        {
            if (_clientWindow != null)
            {
                FileManager.SaveToFile(clientWindowStateFile, false);
                _clientWindow.FormClosing -= clientWindowForm_FormClosing;
                _clientWindow.Close();
                _clientWindow = null;
            }
        }

        /// <summary>
        /// If the state file says the display was open, it is reopened by simulating the button
        /// click. The click handler returns early when the window already exists, so opening the
        /// submenu again creates no duplicate.
        /// </summary>
        private void barSubItem9_BeforePopup(object sender, EventArgs e)
        {
            try
            {
                if (File.Exists(clientWindowStateFile) && FileManager.Load<bool>(clientWindowStateFile))
                {
                    barButtonItemClientWindow.PerformClick();
                }
            }
            catch(Exception ex)
            {
                ex.WriteErrorToFile();
            }
        }

        /// <summary>
        /// On every tab switch, a sale tab pushes its contents to the customer display; other tabs
        /// leave the display as it was.
        /// </summary>
        private void tabbedView_DocumentChanged(object sender, DevExpress.XtraBars.Docking2010.Views.DocumentEventArgs e)
        {
            try
            {
                if (ActiveDocumentForm is SaleDetailForm)
                {
                    (ActiveDocumentForm as SaleDetailForm)?.UpdateClientWindow();
                }
            }
            catch (Exception ex)
            {
                ex.WriteErrorToFile();
            }
        }

        /// <summary>
        /// Changes are ignored while barcode-device input is on. Otherwise a new layout name is
        /// remembered and passed to restView, and an event repeating the same layout name changes
        /// nothing.
        /// </summary>
        private void MainForm_InputLanguageChanged(object sender, InputLanguageChangedEventArgs e)
        {
            try
            {
                if (!AppConfigManager.InputFromBarcodeDevice && originalInputLang.LayoutName != InputLanguage.CurrentInputLanguage.LayoutName)
                {
                    originalInputLang = InputLanguage.CurrentInputLanguage;
                    restView.SetInputLanguage(originalInputLang);
                    System.Console.WriteLine("Input language changed to: " + originalInputLang.LayoutName);
                }
            } 
            catch(Exception ex)
            {
                ex.WriteErrorToFile();
            }
        }

        /// <summary>
        /// The three steps (open the active tab, show the receipt journal, complete the tab) each
        /// have their own try, so a failure in one does not skip the others.
        /// </summary>
        private void barButtonItem89_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                OpenActiveTab();
            }
            catch (Exception ex)
            {
                ex.WriteErrorToFile();
            }

            try
            {
                // ChangeOwnerOnPayment is off only while the journal dialog is open. The finally
                // block turns it back on even if the dialog throws.
                AppConfigManager.ChangeOwnerOnPayment = false;
                var Jurnal = new SaleReceiptCheckDetailView();
                Jurnal.WindowState = FormWindowState.Maximized;
                Jurnal.ShowDialog();
            }
            catch(Exception ex)
            {
                ex.WriteErrorToFile();
            }
            finally
            {
                AppConfigManager.ChangeOwnerOnPayment = true;
            }

            try
            {
                CompleteActiveTab();
            }
            catch (Exception ex)
            {
                ex.WriteErrorToFile();
            }
        }

        private void barButtonItem91_ItemClick(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// After the user confirms, this looks for settings.exe in a barcode_service folder under
        /// the application base directory and starts it with elevation. A missing file or a failed
        /// start is shown in a message box, not logged.
        /// </summary>
        private void barButtonItem100_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (Helpers.XtraMessageBoxHelper.ShowQuestion("Расчет BarcodeService Init, Process and closing запустится автоматически и потом закроется. Хотите запустить?", null) == DialogResult.No)
            {
                return;
            }

            // Получаем директорию, где хранятся файлы
            string baseDirectory = AppDomain.CurrentDomain.BaseDirectory;
            // This uses the application base directory, not the working directory, so the file is
            // found wherever the process was started from.
            string filePath = System.IO.Path.Combine(baseDirectory, "barcode_service", "settings.exe");

            // Проверка наличия файла
            if (!System.IO.File.Exists(filePath))
            {
                System.Windows.Forms.MessageBox.Show($"Файл не найден:\n{filePath}", "Ошибка", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                return;
            }

            // The "runas" verb asks Windows for elevation and works only with UseShellExecute set
            // to true.
            try
            {
                // Запуск файла от имени администратора
                Process.Start(new ProcessStartInfo
                {
                    FileName = filePath,
                    WorkingDirectory = baseDirectory,   // 👈 Устанавливаем рабочую папку
                    UseShellExecute = true,
                    Verb = "runas"
                });
            }
            catch (System.ComponentModel.Win32Exception win32ex)
            {
                if (win32ex.NativeErrorCode == 1223) // ERROR_CANCELLED
                {
                    // Пользователь отказался от запроса UAC
                    System.Windows.Forms.MessageBox.Show("Запуск программы был отменён пользователем.", "Отмена", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show($"Ошибка запуска программы: {win32ex.Message}", "Ошибка", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                }
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show($"Ошибка запуска программы: {ex.Message}", "Ошибка", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
        }

        private void barButtonItem102_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                ProductLabelHistoryViewForm productLabelHistory = new ProductLabelHistoryViewForm();
                productLabelHistory.ShowDialog();
            }
            catch(Exception ex)
            {
                ex.WriteErrorToFile();
            }
        }

        /// <summary>
        /// UdsManager is reinitialised before the settings dialog opens, not after it closes.
        /// </summary>
        private void barButtonItem104_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                UDSSettingsForm uDSSettingsForm = new UDSSettingsForm();
                UdsManager.Manager.ReInit();
                uDSSettingsForm.ShowDialog();
            }
            catch (Exception ex)
            {
                ex.WriteErrorToFile();
            }
        }

        private void barButtonItem105_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                var motivation = new Views.MotivationView.MotivationView();
                motivation.ShowDialog();
            }
            catch (Exception ex)
            {
                ex.WriteErrorToFile();
            }
        }

        protected override void Dispose(bool disposing)
        {
            // components is released only on explicit disposal, not from the finalizer path.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base class releases the form's own resources after components has been handled.
            base.Dispose(disposing);
        }
    }
}
