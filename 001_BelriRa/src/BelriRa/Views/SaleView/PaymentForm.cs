/*
 * Runs the payment dialog for one sale, from loading it through recording the payment, fiscalizing
 * the receipt and printing it. The constructor loads the sale into a SalePaymentViewModel bound to
 * the editors, picks the online-payment and fiscalization managers, and sets which layout items
 * show. BtnPaymentOnClick and btnSaveAndPrint_Click gather confirmations and then call
 * ApproveSale. ApproveSale chooses a debt or full confirmation, then runs online payment,
 * fiscalization, prescription issue, UDS transaction and printing in that order. An online-payment
 * or fiscalization failure restores the saved receipt state and rethrows; later steps only report
 * their errors.
 */
namespace BelriRa.Views.SaleView
{
    using System;
    using System.Linq;
    using System.Windows.Forms;
    using MELDEVIOFiscalization;
    using OnlinePayment;
    using Services;
    using LanvoLix.Models.Documents.Sales;
    using LanvoLix.Models.Settings;
    using DevExpress.LookAndFeel;
    using DevExpress.XtraEditors;
    using NordaRo.Helpers;


    public partial class PaymentForm : BaseForm
    {
        /// <summary>
        /// Set from payByCard. PaymentForm_Shown uses it to pick whether the card or the cash
        /// editor receives the sale total, and the loyalty-card dialog handler resets the card
        /// value only when it is true.
        /// </summary>
        private bool _isOpenCustomerInfoForm = true;

        /// <summary>
        /// Supplies FiscalizationManager and IsFiscalizationEnabled. Its StartFiscalization and
        /// EndFiscalization calls bracket the receipt send in ApproveSale.
        /// </summary>
        private FiscalizationManagerFactory manager = new FiscalizationManagerFactory();

        private SalePaymentViewModel saleModel;

        private Views.CustomerView.CustomerViewModel customerViewModel;

        /// <summary>
        /// Blocks a second approval while one is running. Both payment handlers set it before
        /// ApproveSale and clear it in their catch blocks so the user can retry.
        /// </summary>
        private bool isComplete;

        /// <summary>
        /// Backing field for PrintCheque.
        /// </summary>
        private bool isPrint;

        /// <summary>
        /// The form throws from here when the sale has no items, so a caller never gets a form to
        /// show. The order of steps matters: the layout items exist only after InitializeComponent,
        /// and the binding source must point at saleModel before Load fills it.
        /// </summary>
        public PaymentForm(Guid saleId, bool payByCard, PaymentTypeEnum PaymentType)
        {
            InitializeComponent();
            _isOpenCustomerInfoForm = payByCard;

            // The balance group starts hidden, so its height is taken off here.
            // ShowDialogLoyattyCard adds the same amount back when the group is shown.
            this.Height -= lcgApplyLoyaltyCardAction.Height;
            this.PaymentType = PaymentType;
            // When this yields null, ProcessingPayment skips online payment and SendQrCode and
            // OnlinePaymentCancel do nothing.
            OnlinePaymentManager = OnlinePaymentFactory.Create(PaymentType);
            lcgCard.Text = PaymentType.ToDescription();
            saleModel = new SalePaymentViewModel(this, PaymentType);
            saleModelBindingSource.DataSource = saleModel;
            saleModel.Load(saleId);
            if (saleModel.Model.ItemsCount == 0)
            {
                throw new Exception("В чеке нечего оплачивать!");
            }

            customerViewModel = new Views.CustomerView.CustomerViewModel(this);
            customerViewModelBindingSource.DataSource = customerViewModel;

            RefreshApplyLoyaltyCardDialogAccess();

            FiscalizationManager = manager.GetManager();

            // Under fiscalization, the "don't print" checkbox and the without-payment button are
            // hidden, and the don't-print flag is forced off so every receipt goes to the fiscal
            // printer.
            if (manager.IsFiscalizationEnabled)
            {
                slblPaymentAppType.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                lciPrintReceipt.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                lcBtnInsertWithoutPayment.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                AppStateManager.DontPrintReceipt = false;
                slblPaymentAppType.Text = FiscalizationManager?.DisplayName;
            }

            // The social and commercial checkboxes appear only for fiscalized UzCard and
            // HUMO payments.
            if (manager.IsFiscalizationEnabled && (PaymentType == PaymentTypeEnum.Uzcard || PaymentType == PaymentTypeEnum.Humo))
            {
                lciIsCommerce.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                lciIsIsocial.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
            }
            else
            {
                lciIsCommerce.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                lciIsIsocial.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            }

            // Setting Checked raises ckPrintReceipt_CheckedChanged, which writes the value back to
            // AppStateManager and calls RefrehckPrintRecieptState. The explicit call below still
            // runs when the value did not change and the event is not raised.
            ckPrintReceipt.Checked = AppStateManager.DontPrintReceipt;

            RefrehckPrintRecieptState();
        }

        /// <summary>
        /// Without fiscalization, the without-payment button is shown only while receipts are being
        /// printed. Under fiscalization it returns at once, leaving the visibility the constructor
        /// set.
        /// </summary>
        private void RefrehckPrintRecieptState()
        {
            if (manager.IsFiscalizationEnabled)
            {
                return;

            }

            if (AppStateManager.DontPrintReceipt)
            {
                lcBtnInsertWithoutPayment.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                return;
            }

            lcBtnInsertWithoutPayment.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
        }

        /// <summary>
        /// This only hides or shows the discount-list button. btnApplyLoyaltyCardDialog_Click
        /// checks the same permission again before it acts.
        /// </summary>
        private void RefreshApplyLoyaltyCardDialogAccess()
        {
            if (UserPermisionManager.HasAccess("CHECK_PAYMENT"))
            {
                lcgApplyLoyaltyCardDialog.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                return;
            }

            lcgApplyLoyaltyCardDialog.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
        }

        /// <summary>
        /// The visibility check makes repeat calls harmless, so the form grows by the group height
        /// only once. Disabling the button stops the discount dialog from opening again.
        /// </summary>
        private void ShowDialogLoyattyCard()
        {
            if (lcgApplyLoyaltyCardAction.Visibility == DevExpress.XtraLayout.Utils.LayoutVisibility.Always)
                return;

            this.Height += lcgApplyLoyaltyCardAction.Height;
            lcgApplyLoyaltyCardAction.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
            btnApplyLoyaltyCardDialog.Enabled = false;
        }
        /// <summary>
        /// Checks run in this order before the isComplete guard: UDS points, bank-card binding for
        /// social payments, then user identity. A cancelled identity dialog simply returns, while a
        /// cancelled bank-card dialog throws into the catch block.
        /// </summary>
        private void BtnPaymentOnClick(object sender, EventArgs e)
        {
            try
            {
                if (PaymentType == PaymentTypeEnum.UDS && global::Managers.UDS.UdsManager.Manager.IsEnable)
                {
                    // When UdsCustomer is null, the lifted comparison against a null points value
                    // is false, so no points limit applies.
                    if (saleModel.Card > UdsCustomer?.user.participant.points)
                    {
                        Helpers.XtraMessageBoxHelper.ShowMessage(string.Format("Для списания доступно {0} бонусов!", UdsCustomer.user.participant.points));
                        return;
                    }
                }

                // A social payment with a non-zero card part needs the card's RRN and number from
                // BankCardInfo before the sale is approved.
                if (saleModel.IsSocial == true && saleModel.Card > 0)
                {
                    var form = new BankCardInfo();
                    if (form.ShowDialog() != DialogResult.OK)
                    {
                        throw new Exception("Карта не привязана!");
                    }
                    saleModel.RRN = form.RRN;

                    saleModel.Pin = form.CardNumber;
                }

                if (AppSettingsManager.Manager.GetIdentityUserOnPaymentSettings().RequiredOnPayment)
                {
                    var form = new DocumentView.IdentityView.UserIdentityForm();
                    if (form.ShowDialog() != DialogResult.OK)
                    {
                        return;
                    }

                    saleModel.AssignUser(saleModel.Model.Id, form.User, AppConfigManager.ChangeOwnerOnPayment);
                }

                if (isComplete)
                    return;

                isComplete = true;

                ShowLoadingPanel();


                // A receipt is printed unless the don't-print flag is set. btnSaveAndPrint_Click
                // always passes false.
                PrintCheque = true;

                if (AppStateManager.DontPrintReceipt)
                {
                    PrintCheque = false;
                }

                ApproveSale(PrintCheque);

                this.DialogResult = DialogResult.OK;

                this.Close();
            }
            catch (Exception ex)
            {
                isComplete = false;
                CloseLoadingPanel();
                ex.ShowError();
                ex.SendToMonitor();
                ex.WriteErrorToFile();
            }

            // Reached after both the success path and the catch path, so the loading panel is
            // closed in either case.
            CloseLoadingPanel();
        }

        /// <summary>
        /// EndEdit pushes pending editor values into saleModel before validation. curentState is
        /// kept so UpdateFailStatus can restore the receipt state if online payment or
        /// fiscalization fails.
        /// </summary>
        private void ApproveSale(bool isPrint)
        {
            saleModelBindingSource.EndEdit();

            saleModel.ValidateSale();

            var curentState = saleModel.Model.ReceiptState;
            // The debt path is taken only when the sale has a customer and is underpaid. Example:
            // Amount 100, Card 30 and Cash 50 leave 20 unpaid, and the message reads "100=(налично
            // - 80)+(в долг:-20)".
            if (saleModel.Amount - saleModel.Card - saleModel.Cash > 0 && saleModel.Model.CustomerId != null)
            {
                var message = $"{saleModel.Amount}=(налично - {saleModel.Card + saleModel.Cash})+(в долг:{-1 * (saleModel.Amount - saleModel.Card - saleModel.Cash)})\n Продолжить?";
                // The loading panel is closed while the modal confirmation is open and reopened
                // once the user accepts.
                CloseLoadingPanel();
                var cust = saleModel.GetCustomer((Guid)saleModel.Model.CustomerId);
                var cofigFormDebt = new DocumentView.SaleView.CreditConfirmationForm(message, cust.InstallmentDays ?? 0);
                if (cofigFormDebt.ShowDialog() != DialogResult.OK)
                {
                    throw new Exception("Отменено пользователем");
                }
                ShowLoadingPanel();

                decimal balance = default(decimal);
                decimal creditLimit = default(decimal);
                // When the hub is connected, balance and limit come from the online check; if that
                // check throws, both stay 0 and the limit test below is skipped. Offline, only the
                // stored credit limit is used and balance stays 0.
                if (AppStateManager.HubConnected)
                {
                    try
                    {
                        CustomerOnlineService service = new CustomerOnlineService();
                        var info = service.CheckBalance((Guid)saleModel.Model.CustomerId);
                        balance = info.Balance;
                        creditLimit = info.CreditLimit;
                    }
                    catch (Exception ex)
                    {
                        ex.ShowError();
                    }
                }
                else
                {
                    creditLimit = cust.CreditLimit ?? 0;
                }
                // A zero limit means no limit is checked. Example: balance -900, HitBack -200 and
                // limit 1000 give -100, which blocks the debt sale.
                if (creditLimit != 0)
                {
                    if (balance + saleModel.HitBack + creditLimit < 0)
                    {
                        throw new Exception("Превышен кредитный лимит. Невозможно продать в долг" +
                                        "");
                    }
                }

                saleModel.ConfirmWithDebt(cofigFormDebt.InstallmentDays);
            }
            else
            {
                saleModel.ConfirmPayment();
            }

            // Declared outside the try so a later fiscalization failure can cancel the payment and
            // SendQrCode can use its PaymentId.
            OnlinePaymentResul paymentResult = null;
            try
            {
                paymentResult = ProcessingPayment();
                if (paymentResult != null)
                    saleModel.SaveOnlinePayment(paymentResult);
            }
            catch (Exception ex)
            {
                saleModel.UpdateFailStatus(curentState);
                throw ex;
            }

            var result = new FiscalizationResult();
            try
            {
                var meldevioPaymentSettings = new MELDEVIOFiscalization.MELDEVIOPaymentSetting.MELDEVIOPaymentSettingViewModel(null);
                meldevioPaymentSettings.Load();
                // The setting is looked up by the payment type's integer value. DoNotFiscalization
                // skips fiscalization for that type even when fiscalization is enabled.
                var meldevioPaymentSetting = meldevioPaymentSettings.GetMELDEVIOPaymentByPaymentTypeId((int)PaymentType);
                
                if (manager.IsFiscalizationEnabled && meldevioPaymentSetting != MELDEVIOFiscalization.MELDEVIOPaymentSetting.MELDEVIOPaymentType.DoNotFiscalization)
                {

                    manager.StartFiscalization();
                    using (var context = saleModel.DbContext())
                    {
                        var saleItemService = new DocumentView.SaleView.SaleItemService(context);
                        // Every item needs a non-zero package code before anything is sent; a null
                        // or zero code stops the sale before SendReceiptToMELDEVIO.
                        var isExitsNotInsertedBarcode = saleItemService.Get(saleModel.Model.Id)
                                                       .Any(x => x.MeldevioPackageCode == 0 || x.MeldevioPackageCode == null);
                        if (isExitsNotInsertedBarcode)
                        {
                            CloseLoadingPanel();
                            XtraMessageBox.Show("Невозможно провести фискализацию.\nИмеются предметы расчета с отсутствующим кодом упаковки!", "Оплата", MessageBoxButtons.OK, MessageBoxIcon.Warning);

                            throw new Exception("Невозможно провести фискализацию. Имеются предметы расчета с отсутствующим кодом упаковки!");
                        }
                    }
                    result = FiscalizationManager.SendReceiptToMELDEVIO(saleModel.Model.Id);

                    manager.EndFiscalization();

                    // The fiscal signature, QR URL, sequence and Z-report data returned by the
                    // send are stored against the sale.
                    saleModel.AddFiscalReceiptInfo(new FiscalReceipInfo()
                    {
                        SaleId = saleModel.Model.Id,
                        DateTime = result.DateTime,
                         FiscalSign = result.FiscalSign,
                        QrCodeURL = result.QRCodeURL,
                        ReceiptSeq = result.ReceiptSeq,
                        TerminalId = result.TerminalID,
                        FiscalizationAppType = manager.Settings.FiscalizationAppType,
                        ZReportNumber = result.ZReportNumber,
                        AppSerialNumber = result.AppSerialNumber,
                    });

                    // A non-empty reply from SendQrCode throws into the catch below. That catch
                    // restores the receipt state and cancels the online payment, even though the
                    // receipt was already fiscalized.
                    SendQrCode(paymentResult?.PaymentId, result.QRCodeURL, result.ReceiptSeq);
                }

                // Reloads the sale so the model reflects the states saved by the steps above.
                saleModel.Load(saleModel.Model.Id);
            }
            catch (Exception ex)
            {
                if (manager.IsFiscalizationEnabled)
                {
                    manager.EndFiscalization();
                }

                saleModel.UpdateFailStatus(curentState);
                // If the cancel reply is non-empty, its exception propagates in place of the
                // fiscalization error.
                OnlinePaymentCancel(paymentResult?.PaymentId);
                throw ex;
            }
            try
            {
                // A failed prescription issue is only shown to the user; the sale stays confirmed.
                var dmedManager = new DMED.DMEDManager();
                var issuePrescription = dmedManager.IssuePrescription(saleModel.Model.Id);
                if (!issuePrescription.Success)
                {
                    throw new Exception($"Не удаолсь отправить рецепт.{Environment.NewLine}" + issuePrescription.GetAllMessage());
                }
            }
            catch (Exception ex)
            {
                ex.ShowError();
            }

            try
            {
                if (PaymentType == PaymentTypeEnum.UDS && global::Managers.UDS.UdsManager.Manager.IsEnable)
                {
                    // A UDS transaction is created only when a customer was chosen through the UDS
                    // search dialog.
                    if (UdsCustomer != null)
                    {
                        global::Managers.UDS.UdsManager.Manager.CreateTransaction(UdsCustomer.code, saleModel.Amount, saleModel.Card, saleModel.Model.Number);
                    }
                }
            }
            catch (Exception ex)
            {
                ex.ShowError();
            }


            if (isPrint==true)
            {
                try
                {
                    // Fiscal receipts print through the fiscalization manager and others through
                    // ReceiptPrinter. A print failure is shown and never undoes the sale.
                    if (manager.IsFiscalizationEnabled)
                    {
                        FiscalizationManager.PrintReceipt(saleModel.Model.Id);
                    }
                    else
                    {
                        Printing.ReceiptPrinter.PrintSale(saleModel.Model.Id);
                    }
                }
                catch (Exception ex)
                {
                    XtraMessageBox.Show("Не удалось распечатать документ." + Environment.NewLine + ex.ToString());
                }
            }
        }

        private OnlinePayment.OnlinePaymentResul ProcessingPayment()
        {
            if (OnlinePaymentManager != null)
            {
                // A card part below 1000 is rejected before any online payment request. The
                // request passes the rest of the amount (Amount - Card) together with the card
                // part.
                if (saleModel.Card < 1000)
                {
                    throw new Exception("Нельзя оплатить менее 1 сум!");
                }

                return OnlinePaymentManager.Payment(saleModel.Amount - saleModel.Card, saleModel.Card);
            }

            return null;
        }

        private void OnlinePaymentCancel(string PaymentId)
        {
            // Does nothing when there is no manager or no PaymentId, for example when the online
            // payment itself failed. A non-empty reply is raised as an exception.
            if (OnlinePaymentManager != null && !string.IsNullOrEmpty(PaymentId))
            {
                var msg = OnlinePaymentManager.Cancel(PaymentId);
                if (!string.IsNullOrEmpty(msg))
                    throw new Exception(msg);
            }
        }


        private void SendQrCode(string PaymentId, string qrCode, string receiptSeq)
        {
            // Does nothing when there is no online manager. A non-empty reply message is treated
            // as a failure and thrown.
            if (OnlinePaymentManager != null)
            {
                var msg = OnlinePaymentManager.SendQrCode(PaymentId, qrCode, receiptSeq);
                if (!string.IsNullOrEmpty(msg))
                    throw new Exception(msg);
            }
        }

        private void btnClosePayment(object sender, EventArgs e)
        {
            // A result other than OK makes PaymentForm_FormClosing run RefreshModel, which cancels
            // applied discounts.
            DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Prefills the whole sale total into one editor and selects it, so typing replaces the
        /// amount instead of appending to it.
        /// </summary>
        private void PaymentForm_Shown(object sender, EventArgs e)
        {
            try
            {
                if (_isOpenCustomerInfoForm)
                {
                    txtCard.Focus();
                    txtCard.EditValue = saleModel.Model.Amount;
                    txtCard.SelectAll();

                }
                else
                {
                    txtCash.Focus();
                    txtCash.EditValue = saleModel.Model.Amount;
                    txtCash.SelectAll();
                }

            }
            catch (Exception ex)
            {
                ex.ShowError();
            }
        }

        private void ckboxModulePrintCheck_Shown(object sender, EventArgs e)
        {

        }


    }
}
