using DevExpress.XtraEditors;
using LanvoLix.Models.Settings;
using BelriRa.Helpers;
using BelriRa.MELDEVIOFiscalization;
using BelriRa.Views.DocumentView.SaleView;
using System;
using System.Drawing;
using System.Linq;
using System.Net.Http;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Grid;
using System.Collections.Generic;
using NordaRo.Helpers;

namespace BelriRa.Views.SaleView
{
    public partial class SaleDetailForm : BaseForm, IPaymentSupportForm
    {
        private void gridView1_RowCellStyle(object sender, DevExpress.XtraGrid.Views.Grid.RowCellStyleEventArgs e)
        {
            int quantityNumberTrashold = 100;
            // Only real data rows get styling; group and filter rows have negative handles, and
            // GetRow on them would not return a SaleItemModel.
            GridView view = (GridView)sender;
            if (e.RowHandle < 0)
                return;

            var row = (SaleItemModel)view.GetRow(e.RowHandle);

            // A quantity with a fractional part, for example 1.5 units, is shown in red; whole
            // quantities such as 2.0 give a fraction of 0 and are left plain.
            if (e.Column.FieldName == "Quantity" && row.Quantity - (int)row.Quantity > 0)
            {
                e.Appearance.ForeColor = Color.Red;
            }

            if (e.Column.FieldName == "ProductLabel" && string.IsNullOrEmpty(row.ProductLabel))
                e.Appearance.BackColor = Color.Yellow;


            // All three discount cells are coloured together whenever any one of the three values
            // is non-zero, so a row with only a percentage still lights up its amount cells.
            if (e.Column.FieldName == "DiscountPercentage" || e.Column.FieldName == "Discount" || e.Column.FieldName == "DiscountAmount")
            {
                if (!(row.Discount == 0 && row.DiscountPercentage == 0 && row.DiscountAmount == 0))
                    e.Appearance.BackColor = Color.CadetBlue;
            }

            if (e.Column.FieldName == "ShelfLife")
            {
                DateTime? shelfLife = row.ShelfLife;

                // Expiry is compared against today's date at midnight, so an item whose shelf life
                // ends today already counts as expired.
                var maxShelfLife = DateTime.Today;

                // Rows without a shelf life leave the whole handler here, so the label-count and
                // reference-price colouring below never run for them.
                if (shelfLife == null)
                    return;


                // The bands are checked from nearest to farthest and the first match wins. Taking
                // today as 10 March, anything up to 10 March is dark red, then pink before 10
                // April, orange before 10 June, dark amber before 10 September, and light amber
                // before 10 November. Later dates keep the default colour.
                if (shelfLife <= maxShelfLife)
                {
                    e.Appearance.BackColor = ColorTranslator.FromHtml("#A01616");
                    e.Appearance.ForeColor = Color.White;
                }
                else if (shelfLife < maxShelfLife.AddMonths(1))
                {
                    e.Appearance.BackColor = Color.Pink;
                }
                else if (shelfLife < maxShelfLife.AddMonths(3))
                {
                    e.Appearance.BackColor = Color.Orange;
                }
                else if (shelfLife < maxShelfLife.AddMonths(6))
                {
                    e.Appearance.BackColor = ColorTranslator.FromHtml("#e1a318");
                }
                else if (shelfLife < maxShelfLife.AddMonths(8))
                {
                    e.Appearance.BackColor = ColorTranslator.FromHtml("#e6b417");

                }
            }

            // This branch returns in every case, so the reference-price checks never apply to the
            // label-count column.
            if (e.Column.FieldName == "ScannedProductLabelCountDisplay")
            {
                // Labeled items whose scanned count differs from the threshold are pink. The
                // threshold counts as complete and gives green. Unlabeled items with any other
                // non-null count are yellow. A null count on an unlabeled row stays uncoloured.
                if (row.IsLabeled && row.ScannedProductLabelCountDisplay != quantityNumberTrashold)
                {
                    e.Appearance.BackColor = Color.LightPink;
                    e.Appearance.ForeColor = Color.Black;
                }
                else if (row.ScannedProductLabelCountDisplay == quantityNumberTrashold)
                {
                    e.Appearance.BackColor = Color.LightGreen;
                    e.Appearance.ForeColor = Color.Black;
                }
                else if (row.ScannedProductLabelCountDisplay != null && row.ScannedProductLabelCountDisplay != quantityNumberTrashold)
                {
                    e.Appearance.BackColor = Color.Yellow;
                    e.Appearance.ForeColor = Color.Black;
                }

                return;
            }

            // Price cells are only compared when a positive reference price exists; a missing or
            // zero reference disables the dark-red warning.
            if (row.ReferentPrice.GetValueOrDefault() > 0)
            {
                if (e.Column.FieldName == "SoldPrice")
                {
                    if (row.SoldPrice > row.ReferentPrice.GetValueOrDefault())
                    {
                        e.Appearance.BackColor = Color.DarkRed;
                        e.Appearance.ForeColor = Color.White;
                    }
                }
                if (e.Column.FieldName == "SalePrice")
                {
                    if (row.SalePrice > row.ReferentPrice.GetValueOrDefault())
                    {
                        e.Appearance.BackColor = Color.DarkRed;
                        e.Appearance.ForeColor = Color.White;
                    }
                }
            }
        }

        /// <summary>
        /// Only Humo and Uzcard are routed to a button here; any other payment type does nothing.
        /// </summary>
        public void PayByCard(PaymentTypeEnum paymentType)
        {

            if (paymentType == PaymentTypeEnum.Humo)
            {
                barButtonSave.PerformClick();
            }

            if (paymentType == PaymentTypeEnum.Uzcard)
            {
                barButtonUpdateBarcode.PerformClick();
            }
        }

        public void Payment()
        {
            barButtonConfirmSale.PerformClick();
        }
        public void PaymentByCash()
        {
            barButtonPrint.PerformClick();
        }

        /// <summary>
        /// This opens the payment form with payByCard set to false, while the card button below
        /// passes true for the same payment type.
        /// </summary>
        private void barHumo_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            try
            {
                ShowPaymentForm(false, PaymentTypeEnum.Humo);
            }
            catch (Exception ex)
            {
                ex.ShowError();
            }
        }

        private void barHumoPayByCard_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            try
            {
                ShowPaymentForm(true, PaymentTypeEnum.Humo);
            }
            catch (Exception ex)
            {
                ex.ShowError();
            }
        }

        /// <summary>
        /// The item total is taken before the reload and compared after it. If the server-side
        /// items changed the sum, payment is refused so the cashier can recheck the amount instead
        /// of charging a stale total.
        /// </summary>
        public void ShowPaymentForm(bool payByCard, PaymentTypeEnum paymentType)
        {
            var totalAmount = _viewModel.Items.Sum(x => x.TotalSoldPrice);

            _viewModel.Load();

            if (totalAmount != _viewModel.Items.Sum(x => x.TotalSoldPrice))
            {
                throw new Exception("Маълумотлар янгиланди. Илтимос, хусусидаги суммани текшириб чикинг");
            }

            var fiscalManagerFactory = new FiscalizationManagerFactory();
            // Product-basis checks only apply when fiscalization is on. Items with a null Service
            // either block the sale entirely, when the branch requires product labels, or need
            // explicit confirmation.
            if (fiscalManagerFactory.IsFiscalizationEnabled)
            {
                if (_viewModel.Items.Any(x => x.ReferentPrice == null))
                {
                    //Checking Product label requirement
                    if (AppStateManager.Branch.RequireProductLabel)
                    {
                        Helpers.XtraMessageBoxHelper.ShowMessage("Товар учун асослар киритилмаган. Якунлаш имкони мавжуд эмас!", null);
                        return;
                    }
                    else if (Helpers.XtraMessageBoxHelper.ShowQuestion("Товарларимиз асослари киритилмаган. Якунлашга қарор қилсангиз такрибий нарх киримасида ишлатилган нарх билан сотилади. Давом эттирасизми?", null) == DialogResult.No)
                        return;
                }
            }

            // The current items are published before the dialog opens. After a successful payment
            // an empty list is published to clear subscribers.
            PubSub.InvokeOnViewLoadSaleItems(_viewModel.Items);
            var f = new PaymentForm(_viewModel.Model.Id, payByCard, paymentType);
            if (f.ShowDialog() == DialogResult.OK)
            {
                PubSub.InvokeOnViewLoadSaleItems(new List<SaleItemModel>());

                // This flag is set before Close on every path that completes the sale, delays it
                // or moves it out.
                _isContinue = true;
                Close();
            }
        }


        #if LEFTOUT // MELDEVIOPrintManager.MakeDefect exists in no file
        private void barItem4_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            try
            {
                // The action marks the receipt as defective only when the user answers Yes; any
                // other answer leaves the receipt unchanged.
                var isDefective = DevExpress.XtraEditors.XtraMessageBox.Show("Харидорда чек мавжуд бўлмаса расходнинг ёки брак бўйича резерв вакелаткадаги чеклар сонини 1 тага камайтириб, ташланган чек каунтер маълумотини 1 тага оширади. Давом этасизми?", "Савол",
                                         MessageBoxButtons.YesNo,
                                         MessageBoxIcon.Warning) == DialogResult.Yes;
                if (isDefective)
                {
                    MELDEVIOPrintManager.MakeDefect(_viewModel.Model.Id);
                }
            }
            catch (Exception ex)
            {
                ex.ShowError();
            }
        }
#endif

        private void online_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            try
            {
                ShowPaymentForm(true, PaymentTypeEnum.Uzcard);
            }
            catch (Exception ex)
            {
                ex.ShowError();
            }
        }

        private void gridView1_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Tab is swallowed, and Left and Right are swallowed at the first and last visible
            // column, so focus never leaves the grid through the keyboard.
            if (e.KeyCode == Keys.Tab)
            {
                e.Handled = true;
            }

            if (e.KeyCode == Keys.Left && gridView1.FocusedColumn.VisibleIndex == 0)
            {
                e.Handled = true;
            }

            if (e.KeyCode == Keys.Right)
            {
                if (gridView1.Columns.Max(x => x.VisibleIndex) == gridView1.FocusedColumn.VisibleIndex)
                {
                    e.Handled = true;
                }
            }

            // Return re-applies the focused row through UpdateItem, the same call that runs when
            // row focus changes.
            if (e.KeyCode == System.Windows.Forms.Keys.Return)
            {
                try
                {
                    var row = (SaleItemModel)gridView1.GetFocusedRow();
                    if (row == null)
                        return;
                    UpdateItem(row);
                }
                catch (Exception ex)
                {
                    ex.ShowError();
                }
            }

        }

        private void gridView1_FocusedRowChanged(object sender, EventArgs e)
        {
            try
            {
                var row = (SaleItemModel)gridView1.GetFocusedRow();
                if (row == null)
                    return;
                UpdateItem(row);

                ShowDiscountInfoIfExists();

            }
            catch (Exception ex)
            {
                ex.ShowError();
            }
        }

        private void barItem1_ItemClick_1(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            try
            {
                ShowProductLabelEntryForm();
            }
            catch (System.Exception ex)
            {
                ex.ShowError();
            }
        }

        private void barItem4_ItemClick_1(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            try
            {
                this._viewModel.Load();
            }
            catch (System.Exception ex)
            {
                ex.ShowError();
            }
        }

        private void bar_AddOnlinePayment_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            try
            {
                var onlinePaymentChoserForm = new OnlinePaymentChoserForm();

                if (onlinePaymentChoserForm.ShowDialog() != DialogResult.OK)
                {
                    return;
                }

                ShowPaymentForm(true, onlinePaymentChoserForm.PaymentType);
            }
            catch (Exception x)
            {
                x.ShowError();
            }
        }

        private void bar_MoveOut_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            try
            {
                var moveOut = new MoveOutResponse();
                // The callback creates the move-out document for the chosen branch. The dialog
                // result inside it is not used, so the document exists whichever button is
                // pressed.
                var f = new SelectBranchForm((id, name) =>
                {
                    moveOut = _viewModel.MoveOut(id, "");

                    var dialogResult = XtraMessageBox.Show($"Сиз {name}ви филиалга\r\n" +
                        $"Мол кучириш ҳужжати яратдингиз! Вазифа: сотилган товарни шу олишга юбориш.\r\n" +
                        $"Резерв асосидаги товар бўлса омбордаги асоми киритилади.\r\n" +
                        $"Токон ёрдамида сканер қилиб олади. \r\n" +
                        $"Омбордаги асоси бўлмаган махсулотни хужжати бўйича денацификация килади.\r\n" +
                        $"Мол кабул килаётган филиал фаолиятига хат ёзади! Чунки мунтазам факт рўй беради!\r\n\r\nМол кучириш ҳужжатини очмоқчимисиз?",
                         "Огоҳлантириш", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                });

                // The form closes before the follow-up messages appear. These messages run from
                // this method after Close has already been called.
                if (f.ShowDialog() == DialogResult.OK)
                {
                    _isContinue = true;
                    this.Close();

                    // When reserved items are present, the warning's answer is not checked and the
                    // document page always opens. Otherwise it opens only on Yes.
                    if (moveOut.Items.Any(x => x.ConsignmentReservationItemId != null))
                    {
                        XtraMessageBox.Show("Мол кўчириш ҳужжатида резерв асосида утказиладиган маҳсулот мавжуд:\r\n" +
                            "Бошқа филиалдан кабул килинганида омборга кирим килинмасдан туриб, утказиш кафолатланмаган. Ёки омбордаги ҳужжат номидан кираверади\r\n" +
                            "Ёки ҳужжат бўйича денацификация килади. Яъни харид килмоқчи ҳажми бўйича брак килиб капока ащлайди. Бироқ бу бирдек деганитас.\r\n\r\nАмалга оширасизми?",
                            "Огоҳлантириш", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);

                        System.Diagnostics.Process.Start($"{AppStateManager.Domain}/transaction/view/{moveOut.MoveOutId}");
                    }
                    else
                    {
                        if (XtraMessageBox.Show("Мол кучириш хужжати яратилди. Хозирги холида кучиришингиз возим!\r\nХужжатни очиб курайликми?",
                                         "Огоҳлантириш", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            System.Diagnostics.Process.Start($"{AppStateManager.Domain}/transaction/view/{moveOut.MoveOutId}");
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ex.ShowError();
            }
        }

        private void RecommendationCheckButton_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // The panel setting is saved to config before the data reload, so the choice
                // persists even if the reload throws.
                AppConfigManager.Model.ShowReccomendationPanel = checkButtonToggle.Checked;
                AppConfigManager.Save();
                RecommendationPanelVisibility(checkButtonToggle.Checked);
                LoadData(_viewModel.RefreshRecommends);
            }
            catch (Exception x)
            {
                x.ShowError();
            }
        }

        private void bar_Recommendation_ItemClick(object sender, EventArgs e)
        {
            try {
                var reccomendationView = new RecommendationView.ReommendationView(this._viewModel.Model.Id);
                reccomendationView.ShowDialog();
                reccomendationView.Dispose();
            }
            catch (Exception x)
            {
                x.ShowError();
            }
        }

        #if LEFTOUT // ScanNotLabeledProductEAN and its text box exist in no file
        private void BarcodeScannerTextEdit_KeyDown(object sender, KeyEventArgs e)
        {
            // The numpad Add key submits a scanned barcode just as Return does.
            if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Add)
            {
                try
                {
                    ScanNotLabeledProductEAN();
                }
                catch (Exception X)
                {
                    X.ShowError();
                }
            }
        }
#endif


        private void gridControl1_ControlAdded(object sender, EventArgs e)
        {
            try
            {
                Tag = _viewModel.Model.Id.ToString();
            }
            catch (System.Exception ex)
            {
                ex.ShowError();
            }
        }

        private void barUzum_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            try
            {
                ShowPaymentForm(true, PaymentTypeEnum.Uzum);
            }
            catch (Exception ex)
            {
                ex.ShowError();
            }
        }

        #if LEFTOUT // PaymentTypeEnum has no Yandex payment type
        private void barYandex_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            try
            {
                ShowPaymentForm(true, PaymentTypeEnum.Yandex);
            }
            catch (Exception ex)
            {
                ex.ShowError();
            }
        }
#endif

        private void barPaymentDelay_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            try
            {
                //Check identity on delayed
                var identityUserOnDelayModel = AppSettingsManager.Manager.GetIdentityUserOnDelaySettings();
                BelriRa.Views.DocumentView.IdentityView.UserIdentityForm userIdentityForm = null;

                // Identity is asked only when the delay setting requires it. Otherwise
                // userIdentityForm stays null and Delay receives a null user.
                if (identityUserOnDelayModel.RequiredOnDelay)
                {
                    userIdentityForm = new BelriRa.Views.DocumentView.IdentityView.UserIdentityForm();
                    if (userIdentityForm.ShowDialog() != DialogResult.OK)
                    {
                        return;
                    }
                }

                //Present confirmation
                var preSaleReceiptConfirmationForm = new BelriRa.Views.DocumentView.SaleView.PreSaleReceiptConfirmationForm();

                if (preSaleReceiptConfirmationForm.ShowDialog() != DialogResult.OK)
                {
                    return;
                }

                //Process
                string number = "";

                // The receipt number is generated only when barcode printing is on; in every other
                // case an empty string is passed on.
                if (AppConfigManager.Model.SaleDelayPrintBarcode)
                {
                    number = BelriRa.Helpers.DelayedReceiptHelper.GenerateNumber(this._viewModel.Model.Number.ToString());
                }

                // Printing the content reloads the sale first so the slip shows current items.
                // Barcode-only printing uses the displayed total without reloading.
                if (AppConfigManager.Model.SaleDelayPrintContent && AppConfigManager.Model.SaleDelayPrintBarcode)
                {
                    _viewModel.Load();
                    Printing.ReceiptPrinter.PrintPanel(new BelriRa.Views.SaleView.SalePrint.PreliminarySalePrintPriveiw(this._viewModel.Model, this._viewModel.Items, number, preSaleReceiptConfirmationForm.Notes).MainPanel);
                }
                else if (AppConfigManager.Model.SaleDelayPrintContent)
                {
                    _viewModel.Load();
                    Printing.ReceiptPrinter.PrintPanel(new BelriRa.Views.SaleView.SalePrint.PreliminarySalePrintPriveiw(this._viewModel.Model, this._viewModel.Items, "", preSaleReceiptConfirmationForm.Notes).MainPanel);
                }
                else if (AppConfigManager.Model.SaleDelayPrintBarcode)
                {
                    Printing.ReceiptPrinter.PrintPanel(new BelriRa.Views.DocumentView.SaleView.PrintForms.DelayedReceipBarcodePrint(number, preSaleReceiptConfirmationForm.Notes, _viewModel.DisplayTotalSales).MainPanel);
                }

                // The sale is delayed only after printing has been attempted, so a printing
                // exception leaves the sale undelayed and the form open.
                this._viewModel.Delay(userIdentityForm?.User, preSaleReceiptConfirmationForm.Notes);

                _isContinue = true;
                this.Close();

            }
            catch (Exception ex)
            {
                ex.ShowError();
            }
        }

        /// <summary>
        /// This repeats the stale-total and product-basis checks from ShowPaymentForm, but it opens
        /// PaymentForm2 and publishes nothing.
        /// </summary>
        #if LEFTOUT // PaymentForm2 is left out: SaleViewModel.SaveAll exists in no file
        private void bar_Payment_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            try
            {
                var totalAmount = _viewModel.Items.Sum(x => x.TotalSoldPrice);

                _viewModel.Load();

                if (totalAmount != _viewModel.Items.Sum(x => x.TotalSoldPrice))
                {
                    throw new Exception("Маълумотлар янгиланди. Илтимос, хусусидаги суммани текшириб чикинг");
                }

                var fiscalManagerFactory = new FiscalizationManagerFactory();
                if (fiscalManagerFactory.IsFiscalizationEnabled)
                {
                    if (_viewModel.Items.Any(x => x.ReferentPrice == null))
                    {
                        //Checking Product label requirement
                        if (AppStateManager.Branch.RequireProductLabel)
                        {
                            Helpers.XtraMessageBoxHelper.ShowMessage("Товар учун асослар киритилмаган. Якунлаш имкони мавжуд эмас!", null);
                            return;
                        }
                        else if (Helpers.XtraMessageBoxHelper.ShowQuestion("Товарларимиз асослари киритилмаган. Якунлашга қарор қилсангиз такрибий нарх киримасида ишлатилган нарх билан сотилади. Давом эттирасизми?", null) == DialogResult.No)
                            return;
                    }
                }


                var f = new PaymentForm2(_viewModel.Model.Id);
                if (f.ShowDialog() == DialogResult.OK)
                {
                    _isContinue = true;
                    Close();
                }
            }
            catch (Exception ex)
            {
                ex.ShowError();
            }
        }
#endif
    }
}
