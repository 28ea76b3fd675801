/*
 * Modal payment dialog that finishes an already loaded sale. The constructor loads the sale into
 * SaleViewModel and refuses an empty one. The F12 button opens a UDS points or loyalty-card dialog
 * and then reveals the extra payment rows, while Enter or F1 runs ReceiptTransaction and closes
 * with OK. ReceiptTransaction saves the sale, asking for credit confirmation and checking the
 * credit limit when a customer is set and less was paid than owed. It then fiscalizes when that is
 * enabled and commits with SaveAll; failures up to there reset the sale to its earlier receipt
 * state and propagate, while the later prescription, UDS and print steps only show their errors.
 * The global AppStateManager.DontPrintReceipt flag is shared with the checkbox and decides
 * printing, and closing without OK cancels the loyalty-card discount.
 */
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;
using eposApiClient.Models.Responce;
using Newtonsoft.Json;
using LanvoLix;
using LanvoLix.Models.Customers;
using LanvoLix.Models.Documents;
using LanvoLix.Models.Documents.Sales;
using LanvoLix.Models.Settings;
using BelriRa.MELDEVIOFiscalization;
using BelriRa.Views.CustomerView;
using BelriRa.Views.DocumentView.SaleView;
using BelriRa.Views.UDS;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.Entity;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils.Win;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Popup;
using Managers.UDS;
using BelriRa.Managers.UDS;
using BelriRa.Services;
using BelriRa.Settings;
using BelriRa.Views.DMED;
using BelriRa.Views.DocumentView.IdentityView;
using NordaRo.Helpers;

namespace BelriRa.Views.SaleView
{
    public class PaymentForm2 : BaseForm
    {
        /// <summary>
        /// Created by the factory in the constructor; it sends the receipt for fiscalization and
        /// prints fiscal receipts, and is only used when the factory reports fiscalization enabled.
        /// </summary>
        public IFiscalizationManager FiscalizationManager { get; set; }
        /// <summary>
        /// IsFiscalizationEnabled on this factory decides the layout in the constructor and the
        /// fiscal branch of ReceiptTransaction; StartFiscalization and EndFiscalization bracket
        /// each send.
        /// </summary>
        FiscalizationManagerFactory _fiscalizationManagerFactory = new FiscalizationManagerFactory();
        /// <summary>
        /// Sale being paid; it is also the data source of bdsSaleViewModel, so the bound editors
        /// read and write it directly.
        /// </summary>
        SaleViewModel _model;
        /// <summary>
        /// Source of the customer lookup list; txtEdit_Search_Popup asks it to search.
        /// </summary>
        private CustomerViewModel _customerView;
        /// <summary>
        /// Set when a payment starts and cleared only when it fails, so a repeat click after the
        /// start does nothing; on success the form closes instead.
        /// </summary>
        private bool _printClick;

        public PaymentForm2(Guid saleId)
        {
            InitializeComponent();
            // The payment rows group starts hidden, so the form is shrunk by the same 145 pixels
            // that ShowPaymentForm adds back when it reveals that group.
            Height -= 145;
            _model = new SaleViewModel(this);
            bdsSaleViewModel.DataSource = _model;
            // Load must run before Load_Payment and before the item count check, which reads the
            // loaded model.
            _model.Load(saleId);
            _model.Load_Payment();
            if (_model.Model.ItemsCount == 0)
            {
                // Thrown from the constructor, so the caller gets the exception and no form to
                // show.
                throw new Exception("Список товаров пуст");
            }
            _customerView = new CustomerViewModel(this);
            bdsCustomer.DataSource = _customerView;
            LoadForm();

            FiscalizationManager = _fiscalizationManagerFactory.GetManager();

            // With fiscalization on, both receipt-printing controls are hidden and the manager's
            // display name is shown in their place. Printing is also forced on by clearing the
            // global no-print flag.
            if (_fiscalizationManagerFactory.IsFiscalizationEnabled)
            {
                lciPrintLabel.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;

                lcgPrintCheque.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                lcgDontPrintCheque.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;

                AppStateManager.DontPrintReceipt = false;
                lciPrintLabel.Text = FiscalizationManager.DisplayName;
            }

            // Assigning Checked may raise CheckedChanged, which writes the flag back and refreshes
            // visibility; the explicit call below covers the case where the value did not change.
            cbxDontPrintCheque.Checked = AppStateManager.DontPrintReceipt;

            SetPrintChequeHideShow();

        }

        /// <summary>
        /// Shows the print-and-pay button group only when printing is wanted; under fiscalization
        /// the constructor already hid the print groups and this leaves them hidden.
        /// </summary>
        private void SetPrintChequeHideShow()
        {
            if (_fiscalizationManagerFactory.IsFiscalizationEnabled)
            {
                return;
            }

            if (AppStateManager.DontPrintReceipt)
            {
                lcgPrintCheque.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            }
            else
            {
                lcgPrintCheque.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
            }
        }

        private void LoadForm()
        {

            // The F12 loyalty button is shown only to users with the CHECK_PAYMENT permission;
            // btnUDS_Click checks the same permission again.
            if (UserPermisionManager.HasAccess("CHECK_PAYMENT"))
            {
                lciPayment2.Visibility = LayoutVisibility.Always;
            }
            else
            {
                lciPayment2.Visibility = LayoutVisibility.Never;
            }
        }

        #region dialog actions
        /// <summary>
        /// Reveals the payment rows and grows the form by 145 pixels; the early return keeps repeat
        /// calls from growing it twice. Disabling btnPayment2 stops the loyalty dialog from being
        /// opened a second time.
        /// </summary>
        private void ShowPaymentForm()
        {
            if (lcgPaymentForm.Visibility == LayoutVisibility.Always)
            {
                return;
            }

            Height += 145;
            lcgPaymentForm.Visibility = LayoutVisibility.Always;
            btnPayment2.Enabled = false;
        }

        private void Payment_Click(object sender, EventArgs e)
        {
            // Handler of btnCloseDialog, which is also the form's AcceptButton, so Enter pays and
            // prints unless the no-print flag is set. The first credit-type payment with a
            // positive amount counts as UDS points and may not exceed the customer's balance; when
            // UdsCustomer is null the lifted comparison is false and the check passes.
            var payed = _model.PaymentAmounts.Where(x => x.Amount > 0 && x.PaymentType == PaymentTypeEnum.Credit).FirstOrDefault();
            if (payed != null && payed.Amount > 0 && UdsManager.Manager.IsEnable)
            {
                if (payed.Amount > UdsCustomer?.user.participant.points)
                {
                    XtraMessageBox.Show($"У клиента только {UdsCustomer.user.participant.points} баллов", null);
                    return;
                }
            }

            try
            {
                var settings = AppSettingsManager.Manager.GetIdentityUserOnPaymentSettings();

                // When the settings demand it, the cashier must identify in a modal dialog.
                // Cancelling leaves the form open with nothing saved, and the identified user is
                // passed to the model before the sale is saved.
                if (settings.RequiredOnPayment)
                {
                    UserIdentityForm identity = new UserIdentityForm();
                    if (identity.ShowDialog() != DialogResult.OK)
                    {
                        return;
                    }

                    _model.DeleteItem(_model.Model.Id, identity.User);
                }

                #region Чек о продаже

                // Re-entry guard; it sits after the identity step, so that dialog can still appear
                // on a repeat click.
                if (_printClick)
                {
                    return;
                }
                _printClick = true;

                ShowLoadingPanel();

                // PrintCheque ends up true unless the global no-print flag is set.
                PrintCheque = true;

                if (AppStateManager.DontPrintReceipt)
                {
                    PrintCheque = false;
                }
                ReceiptTransaction(PrintCheque);
                // Reached only if ReceiptTransaction did not throw; printing and the post-sale
                // steps report their own errors without throwing.
                this.DialogResult = DialogResult.OK;
                this.Close();
                #endregion
            }
            catch (Exception ex)
            {
                // Clearing the guard lets the cashier retry after a failure. When the failure came
                // from saving or fiscalization, ReceiptTransaction has already reset the sale.
                _printClick = false;
                CloseLoadingPanel();
                ex.ShowError();
                ex.ShowError();
                ex.SendToMonitor();
            }
            // Runs on both paths, so the panel is also closed after a successful Close.
            CloseLoadingPanel();
        }

        /// <summary>
        /// Completes the sale in a fixed order: commit bound edits, save, build the check,
        /// fiscalize and SaveAll, then the prescription, UDS transaction and print. Exceptions from
        /// the saving and fiscal stages propagate to the caller, while each of the three later
        /// stages catches its own.
        /// </summary>
        private void ReceiptTransaction(bool printCheque)
        {
            // Pushes pending editor values into the model so the saved amounts match what is on
            // screen.
            bdsSaleViewModel.EndEdit();
            _model.CopySale();

            // Snapshot that Reset uses to undo the save when a later stage fails.
            var oldSaleState = _model.Model.ReceiptState;

            // A negative HitBack means less was paid than owed. With a customer set, the shortfall
            // goes on credit after confirmation; without one, the sale is saved normally.
            if (_model.HitBack < 0)
            {
                if (_model.Model.CustomerId.HasValue)
                {
                    var message = string.Format("Сумма для оплаты:{0:c2}, итого чек:{1:c2}, сдача {2:c2} списываеться в кредит", _model.Amount, _model.TotalPayment, -1 * _model.HitBack);
                    // The loading panel is hidden while the modal confirmation is open and shown
                    // again afterwards.
                    CloseLoadingPanel();
                    var customer = _model.GetCustomer(_model.Model.CustomerId.Value);
                    Views.DocumentView.SaleView.CreditConfirmationForm creditConfirmationForm = new CreditConfirmationForm(message, customer.InstallmentDays.GetValueOrDefault());

                    if (creditConfirmationForm.ShowDialog() != DialogResult.OK)
                    {
                        // Cancelling the confirmation aborts before anything is saved.
                        throw new Exception("Продажа в долг отменена");
                    }
                    ShowLoadingPanel();

                    decimal balance = 0;
                    decimal creditLimit = 0;
                    // With the hub connected, the balance and limit come from the online service;
                    // if that call fails, the error is shown and both stay zero, which skips the
                    // limit check. Offline, only the stored limit is used and the balance counts
                    // as zero.
                    if (AppStateManager.HubConnected)
                    {
                        try
                        {
                            var customerOnlineService = new CustomerOnlineService();
                            var balanceResult = customerOnlineService.CheckBalance(_model.Model.CustomerId.Value);
                            balance = balanceResult.Balance;
                            creditLimit = balanceResult.CreditLimit;
                        }
                        catch (Exception ex)
                        {
                            ex.ShowError();
                        }
                    }
                    else
                    {
                        creditLimit = customer.CreditLimit.GetValueOrDefault(0);
                    }

                    // A zero limit means no check. Otherwise the sale is refused when balance plus
                    // shortfall plus limit drops below zero: balance -3000, HitBack -2500 and
                    // limit 5000 give -500 and throw, while balance 0, HitBack -2000 and limit
                    // 5000 give 3000 and pass.
                    if (creditLimit != 0)
                    {
                        var balanceResult = balance + _model.HitBack + creditLimit;
                        if (balanceResult < 0)
                        {
                            throw new Exception("Клиенту запрещена покупка в кредит. Обратиткь к менеджеру компании.");
                        }
                    }

                    // Saves with the installment days chosen in the confirmation dialog.
                    _model.Save(creditConfirmationForm.InstallmentDays);

                }
                else
                {
                    _model.Save_();
                }
            }
            else
            {
                _model.Save_();
            }


            var bytes = "";
            var qrInfo = new SaleOrRefoundInfo();

            #region Фискализация

            // A failure while building the check undoes the save through Reset before rethrowing.
            try
            {
                bytes = PrintBuvuchnyyCheck();

            }
            catch (Exception ex)
            {
                _model.Reset(oldSaleState);

                throw ex;
            }

            var fiscalizationResult = new FiscalizationResult();
            try
            {
                // Under fiscalization, every item must have a nonzero package code before the
                // receipt is sent. Otherwise the cashier is warned and the catch below rolls the
                // sale back so it can be sold again.
                if (_fiscalizationManagerFactory.IsFiscalizationEnabled)
                {
                    _fiscalizationManagerFactory.StartFiscalization();

                    using (var ctx = _model.DbContext())
                    {
                        var saleItemService = new SaleItemService(ctx);
                        var items = saleItemService.Get(_model.Model.Id).Where(x => x.MeldevioPackageCode == 0 || x.MeldevioPackageCode == null);
                        if (items.Any())
                        {
                            CloseLoadingPanel();
                            XtraMessageBox.Show("Код упаковки ОФД имеет нулевое значение товара, нужно проверить и продать заново", "Ошибка :(", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            throw new Exception("Код упаковки ОФД имеет нулевое значение товара, нужно продать заново");
                        }
                    }

                    // Sends the saved sale by id, ends the fiscal session, then stores the
                    // returned date, sign, QR code URL, sequence and terminal on the sale.
                    fiscalizationResult = FiscalizationManager.SendReceiptToMELDEVIO(_model.Model.Id);

                    _fiscalizationManagerFactory.EndFiscalization(); 

                    _model.SetFiscalData(new FiscalReceipInfo
                    {
                        SaleId = _model.Model.Id,
                        DateTime = fiscalizationResult.DateTime,
                        FiscalSign = fiscalizationResult.FiscalSign,
                        QrCodeURL = fiscalizationResult.QRCodeURL,
                        ReceiptSeq = fiscalizationResult.ReceiptSeq,
                        TerminalId = fiscalizationResult.TerminalID,
                        FiscalizationAppType = _fiscalizationManagerFactory.Settings.FiscalizationAppType
                    });

                    SaveQrInfo(bytes, qrInfo.qrCodeURL, qrInfo.receiptSeq);
                }

                // SaveAll commits the sale in both modes; it is the last step whose failure rolls
                // the sale back.
                _model.SaveAll();
            }
            catch (Exception ex)
            {
                // Ends the fiscal session opened above, so a failed send or package check does not
                // leave it started. It then resets the sale and rolls back the check built
                // earlier.
                if(_fiscalizationManagerFactory.IsFiscalizationEnabled)
                {
                    _fiscalizationManagerFactory.EndFiscalization();
                }

                _model.Reset(oldSaleState);
                RollbackQuameniaCheck(bytes);
                throw ex;
            }

            #endregion

            try
            {
                // The sale is already committed here, so a prescription failure is only shown and
                // stops neither the UDS step, the printing nor the OK result.
                var dmedManager = new DMED.DMEDManager();
                var res = dmedManager.IssuePrescription(_model.Model.Id);
                if (!res.Success)
                {
                    throw new Exception($"Произошла ошибка выписывания рецепта ДМЕД:{Environment.NewLine}{res.GetAllMessage()}");
                }
            }
            catch (Exception ex)
            {
                ex.ShowError();
            }

            try
            {
                // Points are deducted in UDS only when a customer was picked in the UDS dialog and
                // a positive credit-type payment exists, the same rule the click handlers check.
                var payed = _model.PaymentAmounts.Where(x => x.Amount > 0 && x.PaymentType == PaymentTypeEnum.Credit).FirstOrDefault();
                if (UdsCustomer != null && payed != null && payed.Amount > 0 && UdsManager.Manager.IsEnable)
                {
                    UdsManager.Manager.CreateTransaction(UdsCustomer.code, _model.Amount, payed.Amount, _model.Model.Number);
                }
            }
            catch (Exception ex)
            {
                ex.ShowError();
            }

            // Fiscal mode prints through the fiscalization manager; otherwise the local receipt
            // printer prints the sale by id. A print error is shown with full details, but the
            // payment still counts as done.
            if (printCheque)
            {
                try
                {
                    if (_fiscalizationManagerFactory.IsFiscalizationEnabled)
                    {
                        FiscalizationManager.PrintReceipt(_model.Model.Id);
                    }
                    else
                    {
                        Printing.ReceiptPrinter.PrintSale(_model.Model.Id);
                    }
                }
                catch (Exception ex)
                {
                    XtraMessageBox.Show($"Произошла ошибка чека покупателя:{Environment.NewLine}{ex.ToString()}");
                }
            }

           
        }

        private string PrintBuvuchnyyCheck()
        {
            return string.Empty;
        }

        private void RollbackQuameniaCheck(string check) { }

        private void SaveQrInfo(string check, string qrCodeUrl, string receiptSeq) { }

        private void cmdCancel_Click(object sender, EventArgs e)
        {
            // Setting DialogResult on a modal form closes it, which runs FiscalForm_FormClosing
            // and so the loyalty-discount cancel.
            this.DialogResult = DialogResult.Cancel;
        }

        private void MChequeDialogForm_Shown(object sender, EventArgs e)
        {

        }

        private void searchLookup_OnCustomerDetalInfo(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            // Only the ellipsis button of the customer lookup opens the detail dialog. The dialog
            // is disposed by hand because a form shown with ShowDialog is not disposed on close.
            if (e.Button.Kind == ButtonPredefines.Ellipsis)
            {
                CustomerDetailView detailForm = new CustomerDetailView();
                detailForm.ShowDialog();
                detailForm.Dispose();
            }
        }

        private void gridLookUp_AddNewValue(object sender, AddNewValueEventArgs e)
        {
            var txt = ((sender as IPopupControl).PopupWindow as PopupSearchLookUpEditForm).Controls.Find("Search", true)[0].Text;
        }

        private void txtEdit_Search_Popup(object sender, EventArgs e)
        {
            try
            {
                // Hooks the popup's search box so a customer search runs exactly when the text is
                // three characters long. Typing abc searches, a fourth letter does not, and
                // deleting back to three characters searches again.
                var p = gvUDSCustomer.GetPopupEditForm();
                var textSearch = p.Controls.Find("Search", true).FirstOrDefault();
                if (textSearch != null)
                {
                    textSearch.TextChanged += (sneder1, e1) =>
                    {
                        if (textSearch.Text.Length != 3)
                        {
                            return;
                        }
                        _customerView.SearchProduct(textSearch.Text);
                    };
                }
            }
            catch (Exception ex)
            {
                ex.ShowError();
            }
        }

        private void Amount_ValueChanged(object sender, EventArgs e)
        {

        }

        private void CreateLoyaltyCardTransaction()
        {

            // Cancels the loyalty-card discount on this sale; FiscalForm_FormClosing runs it
            // through LoadData whenever the form closes without OK.
            ApplyLoyaltyCardViewModel applyLoyaltyCardViewModel
                    = new ApplyLoyaltyCardViewModel(_model.Model.Id, null);
            applyLoyaltyCardViewModel.CancelDiscount();
        }

        private void PaymentForm2_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is on, so these keys reach the form even while an editor has focus.
            // Escape cancels, F1 clicks btnPayment1 (pay without printing), and F12 clicks
            // btnPayment2 (loyalty dialog).
            if (e.KeyCode == Keys.Escape)
            {
                this.DialogResult = DialogResult.Cancel;
                this.Close();
            }

            if (e.KeyCode == Keys.F1)
            {
                this.btnPayment1.PerformClick();
            }

            if (e.KeyCode == Keys.F12)
            {
                this.btnPayment2.PerformClick();
            }
        }

        /// <summary>
        /// Print choice of the last payment attempt, set just before ReceiptTransaction; it is
        /// public, so it can be read after the dialog closes.
        /// </summary>
        public bool PrintCheque { get; set; }

        /// <summary>
        /// F1 handler. It runs the same transaction and bonus check as Payment_Click but never
        /// prints, whatever the checkbox says.
        /// </summary>
        private void Payment2_Click(object sender, EventArgs e)
        {
            var payed = _model.PaymentAmounts.Where(x => x.Amount > 0 && x.PaymentType == PaymentTypeEnum.Credit).FirstOrDefault();
            if (payed != null && payed.Amount > 0 && UdsManager.Manager.IsEnable)
            {
                if (payed.Amount > UdsCustomer?.user.participant.points)
                {
                    XtraMessageBox.Show($"У клиента только {UdsCustomer.user.participant.points} баллов", null);
                    return;
                }
            }

            try
            {
                var settings = AppSettingsManager.Manager.GetIdentityUserOnPaymentSettings();

                if (settings.RequiredOnPayment)
                {
                    UserIdentityForm identity = new UserIdentityForm();
                    if (identity.ShowDialog() != DialogResult.OK)
                    {
                        return;
                    }

                    _model.DeleteItem(_model.Model.Id, identity.User);
                }
                if (_printClick)
                {
                    return;
                }
                _printClick = true;


                bdsSaleViewModel.EndEdit();
                ShowLoadingPanel();

                PrintCheque = false;
                ReceiptTransaction(PrintCheque);
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            catch (Exception ex)
            {
                // Unlike Payment_Click, this handler does not send the failure to the monitor.
                _printClick = false;
                CloseLoadingPanel();
                ex.ShowError();
                ex.ShowError();
            }
            CloseLoadingPanel();
        }

        /// <summary>
        /// Set only by btnUDS_Click from the UDS customer dialog. It stays null when the
        /// loyalty-card dialog was used instead, which turns off both the points check and the UDS
        /// transaction.
        /// </summary>
        public UdsCustomerResponse UdsCustomer { get; set; }
        private void btnUDS_Click(object sender, EventArgs e)
        {
            try
            {
                // Handler of btnPayment2 (F12). With a nonzero credit-type payment and UDS enabled
                // it picks a UDS customer; otherwise it opens the loyalty-card dialog for this
                // sale. Cancelling either dialog returns with nothing changed.
                if (!UserPermisionManager.HasAccess("CHECK_PAYMENT"))
                {
                    return;
                }

                if (_model.PaymentAmounts.Any(x => x.PaymentType == PaymentTypeEnum.Credit && x.Amount != 0) && UdsManager.Manager.IsEnable)
                {
                    UDSFindeCustomerForm udsDialog = new UDSFindeCustomerForm();
                    if (udsDialog.ShowDialog() != DialogResult.OK)
                    {
                        return;
                    }

                    UdsCustomer = udsDialog.Model;
                }
                else
                {
                    ApplyLoyaltyCard loyaltyDialog = new ApplyLoyaltyCard(_model.Model.Id);
                    if (loyaltyDialog.ShowDialog() != DialogResult.OK)
                    {
                        return;
                    }
                }

                // Reloads the sale so any discount applied by the dialog shows in the bound
                // amounts, then reveals the payment rows.
                _model.Load(_model.Model.Id);
                ShowPaymentForm();


                this.Location = new System.Drawing.Point(this.Location.X, this.Location.Y - 78);

                lcgPaymentForm.Visibility = LayoutVisibility.Always;

                this.Invalidate();

                // Focus moves to btnCloseDialog, so the next Enter or Space finishes the payment.
                btnCloseDialog.Focus();
            }
            catch (Exception ex)
            {
                this.Show();
                ex.ShowError();
            }
        }
        private void FiscalForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // Any close other than a successful payment cancels the loyalty discount. If that
                // fails, the error is shown and the close is cancelled, which keeps the form open.
                if (this.DialogResult != DialogResult.OK)
                {
                    LoadData(CreateLoyaltyCardTransaction);
                }
            }
            catch (Exception ex)
            {
                ex.ShowError();
                e.Cancel = true;
            }
        }

        private void cbxDontPrintCheque_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // The checkbox writes straight to the global AppStateManager flag. Payment_Click
                // reads that flag, and later instances of this dialog start from it in their
                // constructor.
                AppStateManager.DontPrintReceipt = cbxDontPrintCheque.Checked;
                SetPrintChequeHideShow();
            }
            catch (Exception ex)
            {
                ex.ShowError();
            }
        }

        private void bandedGridView1_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            // When the payments fall short, the row after the edited one receives the shortfall as
            // a positive value: HitBack -150 writes 150 into colValue2 of the next row. Raising
            // Amount's change notice then refreshes editAmount, which is bound to it.
            if (_model.HitBack < 0)
            {
                if (e.RowHandle < gvWithBack.RowCount)
                {
                    gvWithBack.SetRowCellValue(e.RowHandle + 1, colValue2, Math.Abs(_model.HitBack));
                }
            }

            _model.RaisePropertyChanged(nameof(SaleViewModel.Amount));
        }

        private void Amount_EditValueChanged(object sender, EventArgs e)
        {
            // A negative received amount turns the editor red on yellow and swaps in the warning
            // caption. Otherwise the colors are copied back from txtEditCustomerAdress and the
            // designer's caption returns.
            if (editAmount.Value < 0)
            {
                editAmount.ForeColor = System.Drawing.Color.Red;
                editAmount.BackColor = System.Drawing.Color.Yellow;

                lciAmountCaption.Text = "Недийствительный";
            }
            else
            {
                editAmount.ForeColor = txtEditCustomerAdress.ForeColor;
                editAmount.BackColor = txtEditCustomerAdress.BackColor;

                lciAmountCaption.Text = "Получено";
            }
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            // The designer container owns the BindingSources created with it, so disposing it
            // releases them before the base form.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Designer layout that the code above relies on: btnCloseDialog is the AcceptButton and
        /// runs Payment_Click, btnPayment1 runs Payment2_Click, btnPayment2 runs btnUDS_Click, and
        /// KeyPreview is on. lcgPaymentForm, lciPayment2 and lciPrintLabel start hidden, and
        /// lcgCustomer sits among the layout's hidden items.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.btnCloseDialog = new DevExpress.XtraEditors.SimpleButton();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.gridWithBack = new DevExpress.XtraGrid.GridControl();
            this.bdsPaymentAmounts = new System.Windows.Forms.BindingSource(this.components);
            this.bdsSaleViewModel = new System.Windows.Forms.BindingSource(this.components);
            this.gvWithBack = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colValue2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemCalcEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemCalcEdit();
            this.cbxDontPrintCheque = new DevExpress.XtraEditors.CheckEdit();
            this.gvUDSCustomer = new DevExpress.XtraEditors.SearchLookUpEdit();
            this.bdsModel = new System.Windows.Forms.BindingSource(this.components);
            this.bdsCustomers = new System.Windows.Forms.BindingSource(this.components);
            this.bdsCustomer = new System.Windows.Forms.BindingSource(this.components);
            this.searchLookUpEditView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colCustomerName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.lblHitBack = new DevExpress.XtraEditors.LabelControl();
            this.txtEditCustomerAdress = new DevExpress.XtraEditors.TextEdit();
            this.editAmount = new DevExpress.XtraEditors.CalcEdit();
            this.btnPayment2 = new DevExpress.XtraEditors.SimpleButton();
            this.btnPayment1 = new DevExpress.XtraEditors.SimpleButton();
            this.editPaymentValue2 = new DevExpress.XtraEditors.CalcEdit();
            this.editPaymentValue1 = new DevExpress.XtraEditors.CalcEdit();
            this.lcgCustomer = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lciCustomer = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem3 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lciCloseDialog = new DevExpress.XtraLayout.LayoutControlItem();
            this.simpleSeparator1 = new DevExpress.XtraLayout.SimpleSeparator();
            this.lcgPayments = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lciAmountCaption = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciWithBack = new DevExpress.XtraLayout.LayoutControlItem();
            this.simpleSeparator2 = new DevExpress.XtraLayout.SimpleSeparator();
            this.lcgHitBack = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lciHitBack = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciCustomerAdress = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.lcgPrintCheque = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciPrintLabel = new DevExpress.XtraLayout.SimpleLabelItem();
            this.lciPayment2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.lcgPaymentForm = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lciPaymentValue2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciPaymentValue1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.lcgDontPrintCheque = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem4 = new DevExpress.XtraLayout.EmptySpaceItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridWithBack)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsPaymentAmounts)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsSaleViewModel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvWithBack)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCalcEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxDontPrintCheque.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvUDSCustomer.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsModel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsCustomers)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsCustomer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.searchLookUpEditView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEditCustomerAdress.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.editAmount.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.editPaymentValue2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.editPaymentValue1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgCustomer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciCustomer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciCloseDialog)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleSeparator1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgPayments)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciAmountCaption)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciWithBack)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleSeparator2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgHitBack)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciHitBack)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciCustomerAdress)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgPrintCheque)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciPrintLabel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciPayment2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgPaymentForm)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciPaymentValue2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciPaymentValue1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgDontPrintCheque)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem4)).BeginInit();
            this.SuspendLayout();
            // 
            // btnCloseDialog
            // 
            this.btnCloseDialog.Appearance.Font = new System.Drawing.Font("", 14F);
            this.btnCloseDialog.Appearance.Options.UseFont = true;
            this.btnCloseDialog.Location = new System.Drawing.Point(354, 612);
            this.btnCloseDialog.MaximumSize = new System.Drawing.Size(120, 0);
            this.btnCloseDialog.MinimumSize = new System.Drawing.Size(120, 0);
            this.btnCloseDialog.Name = "btnCloseDialog";
            this.btnCloseDialog.Size = new System.Drawing.Size(120, 28);
            this.btnCloseDialog.StyleController = this.layoutControl1;
            this.btnCloseDialog.TabIndex = 5;
            this.btnCloseDialog.Text = "Ошибка :(";
            this.btnCloseDialog.ToolTip = "";
            this.btnCloseDialog.Click += new System.EventHandler(this.Payment_Click);
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.gridWithBack);
            this.layoutControl1.Controls.Add(this.cbxDontPrintCheque);
            this.layoutControl1.Controls.Add(this.gvUDSCustomer);
            this.layoutControl1.Controls.Add(this.lblHitBack);
            this.layoutControl1.Controls.Add(this.txtEditCustomerAdress);
            this.layoutControl1.Controls.Add(this.editAmount);
            this.layoutControl1.Controls.Add(this.btnPayment2);
            this.layoutControl1.Controls.Add(this.btnPayment1);
            this.layoutControl1.Controls.Add(this.btnCloseDialog);
            this.layoutControl1.Controls.Add(this.editPaymentValue2);
            this.layoutControl1.Controls.Add(this.editPaymentValue1);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.HiddenItems.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lcgCustomer});
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(928, 250, 650, 650);
            this.layoutControl1.Root = this.Root;
            this.layoutControl1.Size = new System.Drawing.Size(478, 644);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // gridWithBack
            // 
            this.gridWithBack.DataSource = this.bdsPaymentAmounts;
            this.gridWithBack.Location = new System.Drawing.Point(9, 245);
            this.gridWithBack.MainView = this.gvWithBack;
            this.gridWithBack.Name = "gridWithBack";
            this.gridWithBack.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemCalcEdit1});
            this.gridWithBack.Size = new System.Drawing.Size(460, 207);
            this.gridWithBack.TabIndex = 15;
            this.gridWithBack.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvWithBack});
            // 
            // bdsPaymentAmounts
            // 
            this.bdsPaymentAmounts.DataMember = "";
            this.bdsPaymentAmounts.DataSource = this.bdsSaleViewModel;
            // 
            // bdsSaleViewModel
            // 
            this.bdsSaleViewModel.DataSource = typeof(SaleViewModel);
            // 
            // gvWithBack
            // 
            this.gvWithBack.Appearance.Row.Font = new System.Drawing.Font("", 20F);
            this.gvWithBack.Appearance.Row.Options.UseFont = true;
            this.gvWithBack.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colName,
            this.colValue2});
            this.gvWithBack.GridControl = this.gridWithBack;
            this.gvWithBack.Name = "gvWithBack";
            this.gvWithBack.OptionsView.ShowColumnHeaders = false;
            this.gvWithBack.OptionsView.ShowGroupPanel = false;
            this.gvWithBack.OptionsView.ShowIndicator = false;
            this.gvWithBack.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.bandedGridView1_CellValueChanged);
            // 
            // colName
            // 
            this.colName.FieldName = "";
            this.colName.Name = "colName";
            this.colName.OptionsColumn.AllowFocus = false;
            this.colName.OptionsColumn.ReadOnly = true;
            this.colName.Visible = true;
            this.colName.VisibleIndex = 0;
            this.colName.Width = 199;
            // 
            // colValue2
            // 
            this.colValue2.ColumnEdit = this.repositoryItemCalcEdit1;
            this.colValue2.FieldName = "";
            this.colValue2.Name = "colValue2";
            this.colValue2.Visible = true;
            this.colValue2.VisibleIndex = 1;
            this.colValue2.Width = 229;
            // 
            // repositoryItemCalcEdit1
            // 
            this.repositoryItemCalcEdit1.AutoHeight = false;
            this.repositoryItemCalcEdit1.DisplayFormat.FormatString = "";
            this.repositoryItemCalcEdit1.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.repositoryItemCalcEdit1.EditFormat.FormatString = "";
            this.repositoryItemCalcEdit1.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.repositoryItemCalcEdit1.Name = "repositoryItemCalcEdit1";
            // 
            // cbxDontPrintCheque
            // 
            this.cbxDontPrintCheque.Location = new System.Drawing.Point(4, 545);
            this.cbxDontPrintCheque.Name = "cbxDontPrintCheque";
            this.cbxDontPrintCheque.Properties.Appearance.Font = new System.Drawing.Font("", 16F);
            this.cbxDontPrintCheque.Properties.Appearance.Options.UseFont = true;
            this.cbxDontPrintCheque.Properties.Caption = "";
            this.cbxDontPrintCheque.Size = new System.Drawing.Size(232, 29);
            this.cbxDontPrintCheque.StyleController = this.layoutControl1;
            this.cbxDontPrintCheque.TabIndex = 14;
            this.cbxDontPrintCheque.CheckedChanged += new System.EventHandler(this.cbxDontPrintCheque_CheckedChanged);
            // 
            // gvUDSCustomer
            // 
            this.gvUDSCustomer.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bdsModel, "", true));
            this.gvUDSCustomer.Location = new System.Drawing.Point(-26, 333);
            this.gvUDSCustomer.Name = "gvUDSCustomer";
            this.gvUDSCustomer.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Ellipsis)});
            this.gvUDSCustomer.Properties.DataSource = this.bdsCustomers;
            this.gvUDSCustomer.Properties.DisplayMember = "";
            this.gvUDSCustomer.Properties.PopupView = this.searchLookUpEditView;
            this.gvUDSCustomer.Properties.ValueMember = "";
            this.gvUDSCustomer.Properties.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.searchLookup_OnCustomerDetalInfo);
            this.gvUDSCustomer.Size = new System.Drawing.Size(435, 26);
            this.gvUDSCustomer.StyleController = this.layoutControl1;
            this.gvUDSCustomer.TabIndex = 13;
            this.gvUDSCustomer.AddNewValue += new DevExpress.XtraEditors.Controls.AddNewValueEventHandler(this.gridLookUp_AddNewValue);
            this.gvUDSCustomer.Popup += new System.EventHandler(this.txtEdit_Search_Popup);
            // 
            // bdsModel
            // 
            this.bdsModel.DataMember = "";
            this.bdsModel.DataSource = this.bdsSaleViewModel;
            // 
            // bdsCustomers
            // 
            this.bdsCustomers.DataMember = "";
            this.bdsCustomers.DataSource = this.bdsCustomer;
            // 
            // bdsCustomer
            // 
            this.bdsCustomer.DataSource = typeof(CustomerViewModel);
            // 
            // searchLookUpEditView
            // 
            this.searchLookUpEditView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colCustomerName});
            this.searchLookUpEditView.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.searchLookUpEditView.Name = "searchLookUpEditView";
            this.searchLookUpEditView.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.searchLookUpEditView.OptionsView.ShowGroupPanel = false;
            // 
            // colCustomerName
            // 
            this.colCustomerName.FieldName = "";
            this.colCustomerName.Name = "colCustomerName";
            this.colCustomerName.Visible = true;
            this.colCustomerName.VisibleIndex = 0;
            // 
            // lblHitBack
            // 
            this.lblHitBack.Appearance.BackColor = System.Drawing.Color.Yellow;
            this.lblHitBack.Appearance.Font = new System.Drawing.Font("", 25F);
            this.lblHitBack.Appearance.ForeColor = System.Drawing.Color.Black;
            this.lblHitBack.Appearance.Options.UseBackColor = true;
            this.lblHitBack.Appearance.Options.UseFont = true;
            this.lblHitBack.Appearance.Options.UseForeColor = true;
            this.lblHitBack.Appearance.Options.UseTextOptions = true;
            this.lblHitBack.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblHitBack.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblHitBack.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bdsSaleViewModel, "", true));
            this.lblHitBack.Location = new System.Drawing.Point(9, 165);
            this.lblHitBack.Name = "lblHitBack";
            this.lblHitBack.Size = new System.Drawing.Size(460, 40);
            this.lblHitBack.StyleController = this.layoutControl1;
            this.lblHitBack.TabIndex = 11;
            this.lblHitBack.Text = "";
            // 
            // txtEditCustomerAdress
            // 
            this.txtEditCustomerAdress.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bdsSaleViewModel, "", true));
            this.txtEditCustomerAdress.Location = new System.Drawing.Point(152, 509);
            this.txtEditCustomerAdress.Margin = new System.Windows.Forms.Padding(4);
            this.txtEditCustomerAdress.Name = "txtEditCustomerAdress";
            this.txtEditCustomerAdress.Properties.Appearance.Font = new System.Drawing.Font("", 16F);
            this.txtEditCustomerAdress.Properties.Appearance.Options.UseFont = true;
            this.txtEditCustomerAdress.Properties.MaxLength = 128;
            this.txtEditCustomerAdress.Size = new System.Drawing.Size(322, 32);
            this.txtEditCustomerAdress.StyleController = this.layoutControl1;
            this.txtEditCustomerAdress.TabIndex = 9;
            // 
            // editAmount
            // 
            this.editAmount.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bdsSaleViewModel, "Amount", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.editAmount.Location = new System.Drawing.Point(157, 456);
            this.editAmount.Margin = new System.Windows.Forms.Padding(4);
            this.editAmount.Name = "editAmount";
            this.editAmount.Properties.Appearance.Font = new System.Drawing.Font("", 25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.editAmount.Properties.Appearance.Options.UseFont = true;
            this.editAmount.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.editAmount.Properties.DisplayFormat.FormatString = "";
            this.editAmount.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.editAmount.Properties.EditFormat.FormatString = "";
            this.editAmount.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.editAmount.Properties.ReadOnly = true;
            this.editAmount.Size = new System.Drawing.Size(312, 44);
            this.editAmount.StyleController = this.layoutControl1;
            this.editAmount.TabIndex = 8;
            this.editAmount.ValueChanged += new System.EventHandler(this.Amount_ValueChanged);
            this.editAmount.EditValueChanged += new System.EventHandler(this.Amount_EditValueChanged);
            // 
            // btnPayment2
            // 
            this.btnPayment2.Appearance.Font = new System.Drawing.Font("", 14F);
            this.btnPayment2.Appearance.Options.UseFont = true;
            this.btnPayment2.Location = new System.Drawing.Point(112, 612);
            this.btnPayment2.Name = "btnPayment2";
            this.btnPayment2.Size = new System.Drawing.Size(204, 28);
            this.btnPayment2.StyleController = this.layoutControl1;
            this.btnPayment2.TabIndex = 5;
            this.btnPayment2.Text = "";
            this.btnPayment2.ToolTip = "";
            this.btnPayment2.Click += new System.EventHandler(this.btnUDS_Click);
            // 
            // btnPayment1
            // 
            this.btnPayment1.Appearance.Font = new System.Drawing.Font("", 14F);
            this.btnPayment1.Appearance.Options.UseFont = true;
            this.btnPayment1.Location = new System.Drawing.Point(4, 612);
            this.btnPayment1.Name = "btnPayment1";
            this.btnPayment1.Size = new System.Drawing.Size(104, 28);
            this.btnPayment1.StyleController = this.layoutControl1;
            this.btnPayment1.TabIndex = 5;
            this.btnPayment1.Text = "";
            this.btnPayment1.ToolTip = "";
            this.btnPayment1.Click += new System.EventHandler(this.Payment2_Click);
            // 
            // editPaymentValue2
            // 
            this.editPaymentValue2.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bdsModel, "", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.editPaymentValue2.Location = new System.Drawing.Point(157, 82);
            this.editPaymentValue2.Margin = new System.Windows.Forms.Padding(4);
            this.editPaymentValue2.Name = "editPaymentValue2";
            this.editPaymentValue2.Properties.Appearance.Font = new System.Drawing.Font("", 25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.editPaymentValue2.Properties.Appearance.Options.UseFont = true;
            this.editPaymentValue2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.editPaymentValue2.Properties.DisplayFormat.FormatString = "";
            this.editPaymentValue2.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.editPaymentValue2.Properties.EditFormat.FormatString = "";
            this.editPaymentValue2.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.editPaymentValue2.Properties.ReadOnly = true;
            this.editPaymentValue2.Size = new System.Drawing.Size(312, 44);
            this.editPaymentValue2.StyleController = this.layoutControl1;
            this.editPaymentValue2.TabIndex = 8;
            // 
            // editPaymentValue1
            // 
            this.editPaymentValue1.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bdsSaleViewModel, "", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.editPaymentValue1.Location = new System.Drawing.Point(157, 34);
            this.editPaymentValue1.Margin = new System.Windows.Forms.Padding(4);
            this.editPaymentValue1.Name = "editPaymentValue1";
            this.editPaymentValue1.Properties.Appearance.Font = new System.Drawing.Font("", 25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.editPaymentValue1.Properties.Appearance.Options.UseFont = true;
            this.editPaymentValue1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.editPaymentValue1.Properties.DisplayFormat.FormatString = "";
            this.editPaymentValue1.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.editPaymentValue1.Properties.EditFormat.FormatString = "";
            this.editPaymentValue1.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.editPaymentValue1.Properties.ReadOnly = true;
            this.editPaymentValue1.Size = new System.Drawing.Size(312, 44);
            this.editPaymentValue1.StyleController = this.layoutControl1;
            this.editPaymentValue1.TabIndex = 8;
            // 
            // lcgCustomer
            // 
            this.lcgCustomer.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lciCustomer,
            this.emptySpaceItem3});
            this.lcgCustomer.Location = new System.Drawing.Point(0, 287);
            this.lcgCustomer.Name = "lcgCustomer";
            this.lcgCustomer.Size = new System.Drawing.Size(463, 92);
            this.lcgCustomer.Text = "";
            this.lcgCustomer.TextVisible = false;
            // 
            // lciCustomer
            // 
            this.lciCustomer.Control = this.gvUDSCustomer;
            this.lciCustomer.Location = new System.Drawing.Point(0, 0);
            this.lciCustomer.Name = "lciCustomer";
            this.lciCustomer.Size = new System.Drawing.Size(439, 52);
            this.lciCustomer.Text = "";
            this.lciCustomer.TextLocation = DevExpress.Utils.Locations.Top;
            this.lciCustomer.TextSize = new System.Drawing.Size(86, 19);
            // 
            // emptySpaceItem3
            // 
            this.emptySpaceItem3.AllowHotTrack = false;
            this.emptySpaceItem3.Location = new System.Drawing.Point(0, 52);
            this.emptySpaceItem3.Name = "emptySpaceItem3";
            this.emptySpaceItem3.Size = new System.Drawing.Size(439, 16);
            this.emptySpaceItem3.TextSize = new System.Drawing.Size(0, 0);
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lciCloseDialog,
            this.simpleSeparator1,
            this.lcgPayments,
            this.simpleSeparator2,
            this.lcgHitBack,
            this.lciCustomerAdress,
            this.emptySpaceItem2,
            this.lcgPrintCheque,
            this.lciPrintLabel,
            this.lciPayment2,
            this.emptySpaceItem1,
            this.lcgPaymentForm,
            this.lcgDontPrintCheque,
            this.emptySpaceItem4});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.Root.Size = new System.Drawing.Size(478, 644);
            this.Root.TextVisible = false;
            // 
            // lciCloseDialog
            // 
            this.lciCloseDialog.Control = this.btnCloseDialog;
            this.lciCloseDialog.Location = new System.Drawing.Point(350, 608);
            this.lciCloseDialog.Name = "lciCloseDialog";
            this.lciCloseDialog.Size = new System.Drawing.Size(124, 32);
            this.lciCloseDialog.TextSize = new System.Drawing.Size(0, 0);
            this.lciCloseDialog.TextVisible = false;
            // 
            // simpleSeparator1
            // 
            this.simpleSeparator1.AllowHotTrack = false;
            this.simpleSeparator1.Location = new System.Drawing.Point(0, 210);
            this.simpleSeparator1.Name = "simpleSeparator1";
            this.simpleSeparator1.Size = new System.Drawing.Size(474, 1);
            // 
            // lcgPayments
            // 
            this.lcgPayments.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lciAmountCaption,
            this.lciWithBack});
            this.lcgPayments.Location = new System.Drawing.Point(0, 211);
            this.lcgPayments.Name = "lcgPayments";
            this.lcgPayments.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.lcgPayments.Size = new System.Drawing.Size(474, 294);
            this.lcgPayments.Text = "";
            // 
            // lciAmountCaption
            // 
            this.lciAmountCaption.AppearanceItemCaption.Font = new System.Drawing.Font("", 16F);
            this.lciAmountCaption.AppearanceItemCaption.Options.UseFont = true;
            this.lciAmountCaption.Control = this.editAmount;
            this.lciAmountCaption.Location = new System.Drawing.Point(0, 211);
            this.lciAmountCaption.Name = "lciAmountCaption";
            this.lciAmountCaption.Size = new System.Drawing.Size(464, 48);
            this.lciAmountCaption.Text = "Получено";
            this.lciAmountCaption.TextSize = new System.Drawing.Size(136, 25);
            // 
            // lciWithBack
            // 
            this.lciWithBack.Control = this.gridWithBack;
            this.lciWithBack.Location = new System.Drawing.Point(0, 0);
            this.lciWithBack.Name = "lciWithBack";
            this.lciWithBack.Size = new System.Drawing.Size(464, 211);
            this.lciWithBack.TextSize = new System.Drawing.Size(0, 0);
            this.lciWithBack.TextVisible = false;
            // 
            // simpleSeparator2
            // 
            this.simpleSeparator2.AllowHotTrack = false;
            this.simpleSeparator2.Location = new System.Drawing.Point(0, 607);
            this.simpleSeparator2.Name = "simpleSeparator2";
            this.simpleSeparator2.Size = new System.Drawing.Size(474, 1);
            // 
            // lcgHitBack
            // 
            this.lcgHitBack.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lciHitBack});
            this.lcgHitBack.Location = new System.Drawing.Point(0, 131);
            this.lcgHitBack.Name = "lcgHitBack";
            this.lcgHitBack.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.lcgHitBack.Size = new System.Drawing.Size(474, 79);
            this.lcgHitBack.Text = "";
            // 
            // lciHitBack
            // 
            this.lciHitBack.ContentHorzAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lciHitBack.Control = this.lblHitBack;
            this.lciHitBack.Location = new System.Drawing.Point(0, 0);
            this.lciHitBack.Name = "lciHitBack";
            this.lciHitBack.Size = new System.Drawing.Size(464, 44);
            this.lciHitBack.TextSize = new System.Drawing.Size(0, 0);
            this.lciHitBack.TextVisible = false;
            // 
            // lciCustomerAdress
            // 
            this.lciCustomerAdress.AppearanceItemCaption.Font = new System.Drawing.Font("", 16F);
            this.lciCustomerAdress.AppearanceItemCaption.Options.UseFont = true;
            this.lciCustomerAdress.Control = this.txtEditCustomerAdress;
            this.lciCustomerAdress.Location = new System.Drawing.Point(0, 505);
            this.lciCustomerAdress.Name = "lciCustomerAdress";
            this.lciCustomerAdress.Size = new System.Drawing.Size(474, 36);
            this.lciCustomerAdress.Text = "";
            this.lciCustomerAdress.TextSize = new System.Drawing.Size(136, 25);
            // 
            // emptySpaceItem2
            // 
            this.emptySpaceItem2.AllowHotTrack = false;
            this.emptySpaceItem2.Location = new System.Drawing.Point(236, 541);
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.emptySpaceItem2.Size = new System.Drawing.Size(238, 33);
            this.emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
            // 
            // lcgPrintCheque
            // 
            this.lcgPrintCheque.Control = this.btnPayment1;
            this.lcgPrintCheque.Location = new System.Drawing.Point(0, 608);
            this.lcgPrintCheque.Name = "lcgPrintCheque";
            this.lcgPrintCheque.Size = new System.Drawing.Size(108, 32);
            this.lcgPrintCheque.TextSize = new System.Drawing.Size(0, 0);
            this.lcgPrintCheque.TextVisible = false;
            // 
            // lciPrintLabel
            // 
            this.lciPrintLabel.AllowHotTrack = false;
            this.lciPrintLabel.AppearanceItemCaption.BackColor = System.Drawing.Color.DarkOrange;
            this.lciPrintLabel.AppearanceItemCaption.ForeColor = System.Drawing.Color.Black;
            this.lciPrintLabel.AppearanceItemCaption.Options.UseBackColor = true;
            this.lciPrintLabel.AppearanceItemCaption.Options.UseForeColor = true;
            this.lciPrintLabel.Location = new System.Drawing.Point(0, 584);
            this.lciPrintLabel.Name = "lciPrintLabel";
            this.lciPrintLabel.Size = new System.Drawing.Size(474, 23);
            this.lciPrintLabel.Text = "";
            this.lciPrintLabel.TextSize = new System.Drawing.Size(136, 19);
            this.lciPrintLabel.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // lciPayment2
            // 
            this.lciPayment2.Control = this.btnPayment2;
            this.lciPayment2.Location = new System.Drawing.Point(108, 608);
            this.lciPayment2.Name = "lciPayment2";
            this.lciPayment2.Size = new System.Drawing.Size(208, 32);
            this.lciPayment2.TextSize = new System.Drawing.Size(0, 0);
            this.lciPayment2.TextVisible = false;
            this.lciPayment2.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.Location = new System.Drawing.Point(316, 608);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(34, 32);
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // lcgPaymentForm
            // 
            this.lcgPaymentForm.CustomizationFormText = "";
            this.lcgPaymentForm.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lciPaymentValue2,
            this.lciPaymentValue1});
            this.lcgPaymentForm.Location = new System.Drawing.Point(0, 0);
            this.lcgPaymentForm.Name = "lcgPaymentForm";
            this.lcgPaymentForm.OptionsItemText.TextToControlDistance = 3;
            this.lcgPaymentForm.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.lcgPaymentForm.Size = new System.Drawing.Size(474, 131);
            this.lcgPaymentForm.Text = "";
            this.lcgPaymentForm.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // lciPaymentValue2
            // 
            this.lciPaymentValue2.AppearanceItemCaption.Font = new System.Drawing.Font("", 16F);
            this.lciPaymentValue2.AppearanceItemCaption.Options.UseFont = true;
            this.lciPaymentValue2.Control = this.editPaymentValue2;
            this.lciPaymentValue2.Location = new System.Drawing.Point(0, 48);
            this.lciPaymentValue2.Name = "lciPaymentValue2";
            this.lciPaymentValue2.Size = new System.Drawing.Size(464, 48);
            this.lciPaymentValue2.Text = "";
            this.lciPaymentValue2.TextSize = new System.Drawing.Size(136, 25);
            // 
            // lciPaymentValue1
            // 
            this.lciPaymentValue1.AppearanceItemCaption.Font = new System.Drawing.Font("", 16F);
            this.lciPaymentValue1.AppearanceItemCaption.Options.UseFont = true;
            this.lciPaymentValue1.Control = this.editPaymentValue1;
            this.lciPaymentValue1.ControlAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.lciPaymentValue1.CustomizationFormText = "Получено";
            this.lciPaymentValue1.Location = new System.Drawing.Point(0, 0);
            this.lciPaymentValue1.Name = "lciPaymentValue1";
            this.lciPaymentValue1.Size = new System.Drawing.Size(464, 48);
            this.lciPaymentValue1.Text = "";
            this.lciPaymentValue1.TextSize = new System.Drawing.Size(136, 25);
            // 
            // lcgDontPrintCheque
            // 
            this.lcgDontPrintCheque.ContentHorzAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lcgDontPrintCheque.ContentVertAlignment = DevExpress.Utils.VertAlignment.Center;
            this.lcgDontPrintCheque.Control = this.cbxDontPrintCheque;
            this.lcgDontPrintCheque.Location = new System.Drawing.Point(0, 541);
            this.lcgDontPrintCheque.Name = "lcgDontPrintCheque";
            this.lcgDontPrintCheque.Size = new System.Drawing.Size(236, 33);
            this.lcgDontPrintCheque.TextSize = new System.Drawing.Size(0, 0);
            this.lcgDontPrintCheque.TextVisible = false;
            // 
            // emptySpaceItem4
            // 
            this.emptySpaceItem4.AllowHotTrack = false;
            this.emptySpaceItem4.Location = new System.Drawing.Point(0, 574);
            this.emptySpaceItem4.Name = "emptySpaceItem4";
            this.emptySpaceItem4.Size = new System.Drawing.Size(474, 10);
            this.emptySpaceItem4.TextSize = new System.Drawing.Size(0, 0);
            // 
            // PaymentForm2
            // 
            this.AcceptButton = this.btnCloseDialog;
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 19F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(478, 644);
            this.Controls.Add(this.layoutControl1);
            this.KeyPreview = true;
            this.Name = "PaymentForm2";
            this.Text = "Ошибка :(";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FiscalForm_FormClosing);
            this.Shown += new System.EventHandler(this.MChequeDialogForm_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.PaymentForm2_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridWithBack)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsPaymentAmounts)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsSaleViewModel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvWithBack)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCalcEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxDontPrintCheque.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvUDSCustomer.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsModel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsCustomers)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsCustomer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.searchLookUpEditView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEditCustomerAdress.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.editAmount.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.editPaymentValue2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.editPaymentValue1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgCustomer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciCustomer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciCloseDialog)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleSeparator1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgPayments)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciAmountCaption)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciWithBack)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleSeparator2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgHitBack)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciHitBack)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciCustomerAdress)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgPrintCheque)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciPrintLabel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciPayment2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgPaymentForm)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciPaymentValue2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciPaymentValue1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgDontPrintCheque)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem4)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// Container for the designer's components; Dispose releases it together with the form.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraEditors.SimpleButton btnCloseDialog;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraLayout.LayoutControlItem lciCloseDialog;
        private DevExpress.XtraEditors.CalcEdit editAmount;
        private DevExpress.XtraLayout.LayoutControlItem lciAmountCaption;
        private DevExpress.XtraLayout.SimpleSeparator simpleSeparator1;
        private DevExpress.XtraLayout.LayoutControlGroup lcgPayments;
        private DevExpress.XtraLayout.SimpleSeparator simpleSeparator2;
        private System.Windows.Forms.BindingSource bdsSaleViewModel;
        private DevExpress.XtraLayout.LayoutControlGroup lcgHitBack;
        private DevExpress.XtraEditors.TextEdit txtEditCustomerAdress;
        private DevExpress.XtraLayout.LayoutControlItem lciCustomerAdress;
        private DevExpress.XtraLayout.LayoutControlGroup lcgCustomer;
        private DevExpress.XtraEditors.LabelControl lblHitBack;
        private DevExpress.XtraLayout.LayoutControlItem lciHitBack;
        private System.Windows.Forms.BindingSource bdsCustomer;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private System.Windows.Forms.BindingSource bdsCustomers;
        private System.Windows.Forms.BindingSource bdsModel;
        private DevExpress.XtraEditors.SearchLookUpEdit gvUDSCustomer;
        private DevExpress.XtraGrid.Views.Grid.GridView searchLookUpEditView;
        private DevExpress.XtraGrid.Columns.GridColumn colCustomerName;
        private DevExpress.XtraLayout.LayoutControlItem lciCustomer;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem3;
        private DevExpress.XtraEditors.SimpleButton btnPayment1;
        private DevExpress.XtraLayout.LayoutControlItem lcgPrintCheque;
        private DevExpress.XtraLayout.SimpleLabelItem lciPrintLabel;
        private DevExpress.XtraEditors.SimpleButton btnPayment2;
        private DevExpress.XtraLayout.LayoutControlItem lciPayment2;
        private DevExpress.XtraLayout.LayoutControlGroup lcgPaymentForm;
        private DevExpress.XtraEditors.CalcEdit editPaymentValue2;
        private DevExpress.XtraEditors.CalcEdit editPaymentValue1;
        private DevExpress.XtraLayout.LayoutControlItem lciPaymentValue1;
        private DevExpress.XtraLayout.LayoutControlItem lciPaymentValue2;
        private DevExpress.XtraEditors.CheckEdit cbxDontPrintCheque;
        private DevExpress.XtraLayout.LayoutControlItem lcgDontPrintCheque;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem4;
        private DevExpress.XtraGrid.GridControl gridWithBack;
        private DevExpress.XtraGrid.Views.Grid.GridView gvWithBack;
        private DevExpress.XtraLayout.LayoutControlItem lciWithBack;
        private System.Windows.Forms.BindingSource bdsPaymentAmounts;
        private DevExpress.XtraGrid.Columns.GridColumn colName;
        private DevExpress.XtraGrid.Columns.GridColumn colValue2;
        private DevExpress.XtraEditors.Repository.RepositoryItemCalcEdit repositoryItemCalcEdit1;
    }
}
