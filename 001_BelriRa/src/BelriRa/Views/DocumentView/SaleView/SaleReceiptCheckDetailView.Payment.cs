using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Net.Http;
using System.Windows.Forms;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraLayout.Utils;
using LanvoLix;
using LanvoLix.Models.Documents;
using LanvoLix.Models.Settings;
using BelriRa.Views.SaleView;
using NordaRo.Helpers;

namespace BelriRa.Views.DocumentView.SaleView
{
    public partial class SaleReceiptCheckDetailView : BaseForm
    {
        // Buttons the hotkeys click and the discount columns shown by ShowDiscountInfoIfExists.
        private DevExpress.XtraEditors.SimpleButton btnF5, btnF9, btnF10, btnF11, btnF12, btnCtrlF1;
        private GridColumn colDiscountPercent, colDiscountAmount, colAmountWithDiscount, colAmountWithoutDiscount;

        private void LoadFocusedSale()
        {
            // The item list is emptied first so that, if no receipt is focused, the detail grid
            // shows nothing rather than the previous receipt.
            _bviewModel.Items = new List<SaleItemModel>();
            _bviewModel.RaisePropertyChanged("");
            _bviewModel.RaisePropertyChanged("");
            _bviewModel.RaisePropertyChanged("");
            var sale = (SaleModel) gridView3.GetFocusedRow();
            // No focused row means the receipt list is empty or nothing is selected; the detail
            // then stays empty.
            if (sale == null) return;
            _bviewModel.Attach(sale.Id);
            _bviewModel.Load();
        }

        /// <summary>
        /// Shared path for card and online payments. It throws on unsaved items or a changed total,
        /// so every caller wraps it and passes the exception to the common handler.
        /// </summary>
        public void ShowPaymentForm(bool payByCard, PaymentTypeEnum paymentType)
        {
            // Payment is refused while ItemsForCheck still holds entries, because the items shown
            // would not yet match what is stored for the receipt.
            if (_bviewModel.ItemsForCheck.Count > 0) throw new Exception("Подождите, не все выбранные товары сохранены");
            var currentAmount = _bviewModel.Items.Sum(im => im.TotalSoldPrice);
            _bviewModel.Load();
            // Recalculating can change line amounts when stored prices or discounts changed; the
            // sum taken before the reload is compared with the sum after, and any difference
            // stops payment so the cashier never pays a total other than the one on screen.
            if (currentAmount != _bviewModel.Items.Sum(im => im.TotalSoldPrice))
                throw new Exception("Сумма текущей продажи изменилась.Пожалуйста, сбросьте выбор товара");
            // The current items are published before the dialog opens; after an OK result an empty
            // list is published so subscribers stop showing the paid receipt.
            PubSub.InvokeOnViewLoadSaleItems(_bviewModel.Items);
            var form = new PaymentForm(_bviewModel.Model.Id, payByCard, paymentType);
            if (form.ShowDialog() == DialogResult.OK)
            {
                PubSub.InvokeOnViewLoadSaleItems(new List<SaleItemModel>());
                _rmu.Reset();
            }

            // The receipt list is reloaded on every close, including cancel, so after OK it runs twice; the
            // list, the focused receipt and the focus are reset in either case.
            _rmu.Reset();
            LoadFocusedSale();
            searchRestControl.Focus();
        }

        private void btnPayAsCard_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            try
            {
                
                var form = new OnlinePaymentChoserForm();
                if (form.ShowDialog() != DialogResult.OK) return;
                ShowPaymentForm(true, form.PaymentType);
            }
            catch (Exception exception)
            {
                exception.ShowError();
            }
            
        }

        private void btnPayAsCardApsBoHumo_Click(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            try
            {
                ShowPaymentForm(true, PaymentTypeEnum.Humo);
            }
            catch (Exception exception)
            {
                exception.ShowError();
            }
        }

        private void QRTableForm_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F5)
            {
                // Only F5 is wrapped in a try block here; exceptions from the other hotkeys go to
                // whatever handling the clicked buttons have.
                try
                {
                    btnF5.PerformClick();
                }
                catch (Exception exception)
                {
                    exception.ShowError();
                }
                
            }

            if (e.KeyCode == Keys.F9)
            {
                btnF9.PerformClick();
            }

            if (e.KeyCode == Keys.F11)
            {
                btnF11.PerformClick();
            }

          

            if (e.KeyCode == Keys.F10)
            {
                btnF10.PerformClick();
            }

            if (e.KeyCode == Keys.F12)
            {
                btnF12.PerformClick();
            }

            // F1 moves focus to the receipt list. With Ctrl held, the next check also matches, so
            // Ctrl+F1 both focuses the list and clicks the button below.
            if (e.KeyCode == Keys.F1)
            {
                gridView3.Focus();
            }
            if (e.Control && e.KeyCode==Keys.F1)
            {
                btnCtrlF1.PerformClick();
            }
            // F7 triggers the first button when its layout item is visible; otherwise the second
            // button is used, and only when its own layout item is visible. The return stops any
            // later key checks.
            if (e.KeyCode == Keys.F7 && btnSaveForeignAptItem.Visibility == LayoutVisibility.Always)
            {
                btnSaveForeignApt.PerformClick();
                return;
            }

            if (e.KeyCode == Keys.F7 && btnSaveForeignAptItem.Visibility == LayoutVisibility.Never &&
                btnSaveCheckItem.Visibility == LayoutVisibility.Always)
            {
                btnSaveCheck.PerformClick();
                return;
            }
            
        }

        private void grd_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Tab)
            {
                // Tab is marked handled so the grid does not move between cells; focus jumps to a
                // fixed control instead.
                e.Handled = true;
                searchRestControl.Focus();
            }
        }

        private void gridView2_RowCellStyle(object sender, RowCellStyleEventArgs e)
        {
            const int maxCountForShow = 100;
            if (e.RowHandle < 0) return;
            var gridView = (GridView) sender;
            var row = (SaleItemModel) gridView.GetRow(e.RowHandle);


            // A quantity with a fractional part, e.g. 2.5 gives 2.5 - 2 = 0.5 > 0, is shown in
            // red. This marks a partial-pack sale. Whole quantities such as 3.0 are left
            // unchanged.
            if (e.Column.FieldName == nameof(SaleItemModel.Quantity) && row.Quantity - (int) row.Quantity > 0)
            {
                e.Appearance.ForeColor = System.Drawing.Color.Red;
            }

            if (e.Column.FieldName == nameof(SaleItemModel.ProductLabel) && string.IsNullOrEmpty(row.ProductLabel))
            {
                e.Appearance.BackColor = System.Drawing.Color.Yellow;
            }

            if (e.Column.FieldName == nameof(SaleItemModel.Discount) ||
                e.Column.FieldName == nameof(SaleItemModel.DiscountPercentage) ||
                e.Column.FieldName == nameof(SaleItemModel.DiscountAmount))
            {
                if (row.Discount != 0 || row.DiscountPercentage != 0 || row.DiscountAmount != 0)
                {
                    e.Appearance.BackColor = System.Drawing.Color.CadetBlue;
                }
            }

            if (e.Column.FieldName == nameof(SaleItemModel.ScannedProductLabelCountDisplay))
            {
                // The value 100 gets green and any other value gets yellow. With 100 as the
                // full-scan mark, e.g. 40 stays yellow.
                if (row.ScannedProductLabelCountDisplay == maxCountForShow)
                {
                    e.Appearance.BackColor = System.Drawing.Color.LightGreen;
                    e.Appearance.ForeColor = System.Drawing.Color.Black;
                }
                else
                {
                    e.Appearance.BackColor = System.Drawing.Color.Yellow;
                    e.Appearance.ForeColor = System.Drawing.Color.Black;
                }
            }

            // Expiry bands are checked from nearest to furthest and each one returns, so only the
            // first matching band applies. Counted from today: expired or due today is dark red,
            // under 1 month pink, under 3 orange, under 6 pale yellow, under 8 pale pink, and 8
            // months or more uncoloured. For example, with today 10 Jan, 20 Mar falls under 3
            // months and is orange.
            if (e.Column.FieldName == nameof(SaleItemModel.ShelfLife))
            {
                var data = row.ShelfLife;
                var cur = DateTime.Today;
                // A row with no expiry date keeps the default appearance. Returning here is safe
                // because the shelf-life check is the last one in this method.
                if (data == null) return;
                if (data <= cur)
                {
                    e.Appearance.BackColor = ColorTranslator.FromHtml("#C00000");
                    e.Appearance.ForeColor = System.Drawing.Color.White;
                    return;
                }

                if (data < cur.AddMonths(1))
                {
                    e.Appearance.BackColor = Color.Pink;
                    return;
                }

                if (data < cur.AddMonths(3))
                {
                    e.Appearance.BackColor = Color.Orange;
                    return;
                }

                if (data < cur.AddMonths(6))
                {
                    e.Appearance.BackColor = ColorTranslator.FromHtml("#FEFBAF");
                    return;
                }

                if (data < cur.AddMonths(8))
                {
                    e.Appearance.BackColor = ColorTranslator.FromHtml("#FCC6C1");
                    return;
                }
            }
        }

        /// <summary>
        /// Same rules as gridView2_RowCellStyle, so a change to one should be copied to the other
        /// to keep both grids coloured alike.
        /// </summary>
        private void gridView2_RowCellStyle1(object sender, RowCellStyleEventArgs e)
        {
            const int maxCountForShow = 100;
            if (e.RowHandle < 0) return;
            var gridView = (GridView) sender;
            var row = (SaleItemModel) gridView.GetRow(e.RowHandle);


            if (e.Column.FieldName == nameof(SaleItemModel.Quantity) && row.Quantity - (int) row.Quantity > 0)
            {
                e.Appearance.ForeColor = System.Drawing.Color.Red;
            }

            if (e.Column.FieldName == nameof(SaleItemModel.ProductLabel) && string.IsNullOrEmpty(row.ProductLabel))
            {
                e.Appearance.BackColor = System.Drawing.Color.Yellow;
            }

            if (e.Column.FieldName == nameof(SaleItemModel.Discount) ||
                e.Column.FieldName == nameof(SaleItemModel.DiscountPercentage) ||
                e.Column.FieldName == nameof(SaleItemModel.DiscountAmount))
            {
                if (row.Discount != 0 || row.DiscountPercentage != 0 || row.DiscountAmount != 0)
                {
                    e.Appearance.BackColor = System.Drawing.Color.CadetBlue;
                }
            }

            if (e.Column.FieldName == nameof(SaleItemModel.ScannedProductLabelCountDisplay))
            {
                if (row.ScannedProductLabelCountDisplay == maxCountForShow)
                {
                    e.Appearance.BackColor = System.Drawing.Color.LightGreen;
                    e.Appearance.ForeColor = System.Drawing.Color.Black;
                }
                else
                {
                    e.Appearance.BackColor = System.Drawing.Color.Yellow;
                    e.Appearance.ForeColor = System.Drawing.Color.Black;
                }
            }

            if (e.Column.FieldName == nameof(SaleItemModel.ShelfLife))
            {
                var data = row.ShelfLife;
                var cur = DateTime.Today;
                if (data == null) return;
                if (data <= cur)
                {
                    e.Appearance.BackColor = ColorTranslator.FromHtml("#C00000");
                    e.Appearance.ForeColor = System.Drawing.Color.White;
                    return;
                }

                if (data < cur.AddMonths(1))
                {
                    e.Appearance.BackColor = Color.Pink;
                    return;
                }

                if (data < cur.AddMonths(3))
                {
                    e.Appearance.BackColor = Color.Orange;
                    return;
                }

                if (data < cur.AddMonths(6))
                {
                    e.Appearance.BackColor = ColorTranslator.FromHtml("#FEFBAF");
                    return;
                }

                if (data < cur.AddMonths(8))
                {
                    e.Appearance.BackColor = ColorTranslator.FromHtml("#FCC6C1");
                    return;
                }
            }
        }

        private void btnDetailed_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
        }

        public void ShowDiscountInfoIfExists()
        {
            // Only a positive Discount counts here, while the cell colouring also reacts to
            // non-zero percentage or amount. The three discount controls and the fallback control
            // are shown as opposite choices.
            var picks = _bviewModel.Items.Any(im => im.Discount > 0);
            colDiscountPercent.Visible = picks;
            colDiscountAmount.Visible = picks;
            colAmountWithDiscount.Visible = picks;
            colAmountWithoutDiscount.Visible = !picks;
        }

        private void btnReturn_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
        }


        private void btnSaveChecks_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            try
            {
                // The order is save, then refresh the list, then reload the detail; reloading
                // first would replace the unsaved item selection.
                _bviewModel.UpdateItems();
                _rmu.Reset();
                _bviewModel.Load();
                searchRestControl.Focus();
            }
            catch (Exception exception)
            {
                exception.ShowError();
            }
        }

        private void grdvMain_RowCellStyle(object sender, RowCellStyleEventArgs e)
        {
            if (e.RowHandle < 0) return;
            var row = (SaleModel) gridView3.GetRow(e.RowHandle);
            if (row == null) return;

            // Deleted receipts are only struck through, with no state colour. For other receipts
            // the checks below run in order and a later match overrides an earlier colour: bonus
            // overrides created or sent, and delayed overrides everything.
            if (row.IsDeleted == true) e.Appearance.Font = new Font(e.Appearance.Font, FontStyle.Strikeout);
            else
            {
                if (row.ReceiptState == SaleState.Open) e.Appearance.BackColor = System.Drawing.Color.Orange;

                if (row.ReceiptState == SaleState.Close)
                {
                    e.Appearance.BackColor = System.Drawing.Color.YellowGreen;
                }

                if (row.SaleType == SaleType.ReturnFromCustomer) e.Appearance.BackColor = System.Drawing.Color.Pink;

                if (row.ReceiptState == SaleState.Delay) e.Appearance.BackColor = System.Drawing.Color.SkyBlue;
            }
        }

        private void QRTableForm_Activated(object sender, EventArgs e)
        {
            try
            {
                // On each activation the pending items are saved before the receipt list is
                // reloaded, so returning to the window keeps scanned items and picks up changes
                // made elsewhere.
                _bviewModel.UpdateItems();
                _rmu.Reset();
                _bviewModel.Load();
                searchRestControl.Focus();
            }
            catch (Exception exception)
            {
                exception.ShowError();
            }
        }

        private void btnDelayRecipe_Click(object sender, EventArgs e)
        {
            try
            {
                // The receipt is delayed with no target and an empty text, then the list and the
                // delayed-receipts page are reloaded so it moves to its new state.
                _bviewModel.Delay(null, "");
                _rmu.Reset();
                _bviewModel.Load();
                LoadFocusedSale();
            }
            catch (Exception exception)
            {
                exception.ShowError();
            }
        }

        private void grdMain_GotFocus(object sender, EventArgs e)
        {
            try
            {
                // Getting focus reloads the receipt list and then the focused receipt's items, so
                // the detail follows the current selection.
                _rmu.Reset();
                LoadFocusedSale();
            }
            catch (Exception exception)
            {
                exception.ShowError();
            }
        }

        private void btnPayByCard_Click(object sender, EventArgs e)
        {
            try
            {
                // This button passes false for payByCard with the Uzcard type, unlike the card
                // buttons that pass true.
                ShowPaymentForm(false, PaymentTypeEnum.Uzcard);
            }
            catch (Exception ex)
            {
                ex.ShowError();
            }
        }

        private void btnPayAsCardUzcard_Click(object sender, EventArgs e)
        {
            try
            {
                ShowPaymentForm(true, PaymentTypeEnum.Uzcard);
            }
            catch (Exception exception)
            {
                exception.ShowError();
            }
        }

        private void btnPayAsCardHumo_Click(object sender, EventArgs e)
        {
            try
            {
                ShowPaymentForm(true, PaymentTypeEnum.Humo);
            }
            catch (Exception exception)
            {
                exception.ShowError();
            }
        }

#if LEFTOUT // PaymentForm2 is left out: SaleViewModel.SaveAll exists in no file
        private void btnPay_Click(object sender, EventArgs e)
        {
            try
            {
                // Same checks as ShowPaymentForm; PaymentForm2 takes only the receipt id, and this
                // path neither publishes the items beforehand nor reloads the focused sale
                // afterwards.
                if (_bviewModel.ItemsForCheck.Count > 0) throw new Exception("Подождите, не все выбранные товары сохранены");
                var currentAmount = _bviewModel.Items.Sum(im => im.TotalSoldPrice);
                _bviewModel.Load();
                if (currentAmount != _bviewModel.Items.Sum(im => im.TotalSoldPrice))
                    throw new Exception("Сумма текущей продажи изменилась.Пожалуйста, сбросьте выбор товара");

                var form = new PaymentForm2(_bviewModel.Model.Id);
                if (form.ShowDialog() == DialogResult.OK)
                {
                    PubSub.InvokeOnViewLoadSaleItems(new List<SaleItemModel>());
                    _rmu.Reset();
                }
            }
            catch (Exception ex)
            {
                ex.ShowError();
            }
        }
#endif

        private void btnPayAsCardPayme_Click(object sender, EventArgs e)
        {
            try
            {
                ShowPaymentForm(true, PaymentTypeEnum.Payme);
            }
            catch (Exception exception)
            {
                exception.ShowError();
            }
        }
    }
}
