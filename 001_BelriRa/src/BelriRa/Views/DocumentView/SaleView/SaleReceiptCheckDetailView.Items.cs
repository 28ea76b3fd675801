using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using LanvoLix.Models.Documents;
using LanvoLix.Models.Settings;
using BelriRa.Views.ProductLabel;
using BelriRa.Views.QuickProduct;
using BelriRa.Views.RestView;
using BelriRa.Views.SaleView;
using System;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using NordaRo.Helpers;

namespace BelriRa.Views.DocumentView.SaleView
{
    public partial class SaleReceiptCheckDetailView : BaseForm
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Discount_Click(object sender, EventArgs e)
        {
            try
            {
                var focusedSaleItem = (SaleItemModel)gridView1.GetFocusedRow();
                var model = new SetDiscountToAllItemsViewModel();
                // Reloads the receipt first so the totals shown in the dialog reflect the latest
                // saved items, not a stale copy.
                _bviewModel.Load();
                model.TotalSalePrice = _bviewModel.Items.Sum(i => i.TotalSalePrice);
                // Items without a discount contribute null; the sum falls back to 0 so the dialog
                // always starts from a number.
                model.DiscountAmount = _bviewModel.Items.Sum(i => i.DiscountAmount) ?? 0;

                var form = new SetDiscountToAllItemsForm(model);
                // A negative amount from the dialog is ignored, as is Cancel; the receipt is then
                // left unchanged but discount info and subscribers are still refreshed below.
                if (form.ShowDialog() == DialogResult.OK && form.Model.DiscountAmount >= 0)
                {
                    _bviewModel.ApplayDiscountToAllItems(form.Model.DiscountAmount);
                    _bviewModel.Load();
                }

                ShowDiscountInfoIfExists();

                PubSub.InvokeOnViewLoadSaleItems(_bviewModel.Items);

            }
            catch (System.Exception ex)
            {
                ex.WriteErrorToFile(); ex.ShowError();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnlinePayment_Click(object sender, EventArgs e)
        {
            try
            {
                var paymentChosforForm = new OnlinePaymentChoserForm();
                if (paymentChosforForm.ShowDialog() != DialogResult.OK)
                {
                    return;
                }

                ShowPaymentForm(true, paymentChosforForm.PaymentType);
            }
            catch (System.Exception ex)
            {
                ex.WriteErrorToFile(); ex.ShowError();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Discount_item_Click(object sender, EventArgs e)
        {
            try
            {
                // A null focused row (empty grid) makes the ProductId access throw, which the
                // catch below reports and logs.
                var focusedSaleItem = (SaleItemModel)gridView1.GetFocusedRow();
                // Lines whose product fails this check cannot be discounted; the user is warned
                // and the receipt is left untouched.
                if (!_bviewModel.HasDiscount(focusedSaleItem.ProductId))
                {
                    DevExpress.XtraEditors.XtraMessageBox.Show(PAMPSLBLgyTTDNc4uTc.pNmpSKBMMaWj2IKBTh6.GjBT6aGO3jj(117382), PAMPSLBLgyTTDNc4uTc.pNmpSKBMMaWj2IKBTh6.GjBT6aGO3jj(117740), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }

                var model = new DiscountSaleItem();
                model.ProductName = focusedSaleItem.ProductName;
                model.Quantity = focusedSaleItem.Quantity;
                model.PiecesCount = focusedSaleItem.PiecesCount;
                model.Discount = focusedSaleItem.Discount ?? 0;
                model.DiscountAmount = focusedSaleItem.DiscountAmount ?? 0;
                model.FactoryName = focusedSaleItem.FactoryName;
                model.Quantity = focusedSaleItem.Quantity;
                model.TotalSalePrice = focusedSaleItem.TotalSalePrice;
                model.SalePrice = focusedSaleItem.SalePrice;
                model.SoldPrice = focusedSaleItem.SoldPrice;

                var form = new SetDiscountForm(model);
                if (form.ShowDialog() == DialogResult.OK && form.Model.DiscountAmount >= 0)
                {
                    // The dialog may return a discount larger than the line total; capping it
                    // keeps the line from going negative. Example: total 50, entered 70, applied
                    // 50.
                    if (form.Model.DiscountAmount > form.Model.TotalSalePrice)
                    {
                        form.Model.DiscountAmount = form.Model.TotalSalePrice;
                    }

                    // The discount is applied by line Id, then the receipt is reloaded so the grid
                    // and totals show the recalculated values.
                    _bviewModel.ApplayDiscount(focusedSaleItem.Id, form.Model.DiscountAmount);
                    _bviewModel.Load();
                }

                ShowDiscountInfoIfExists();

                PubSub.InvokeOnViewLoadSaleItems(_bviewModel.Items);
            }
            catch (System.Exception ex)
            {
                ex.WriteErrorToFile(); ex.ShowError();
            }
        }

#if LEFTOUT // PaymentTypeEnum has no such payment type and nothing wires it
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ToPayPayment(object sender, EventArgs e)
        {
            try
            {
                ShowPaymentForm(true, PaymentTypeEnum.СäЗд);
            }
            catch (Exception ex)
            {
                ex.WriteErrorToFile(); ex.ShowError();
            }
        }
#endif

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void PreviewLabelFromGrid()
        {
            // Label details open only when fiscalization is enabled; otherwise the call does
            // nothing.
            if (_fiscalizationManagerFactory.IsFiscalizationEnabled)
            {
                try
                {
                    // Unless the receipt is still in the Created state, the button click is
                    // triggered before the label window opens.
                    if (_bviewModel.Model.ReceiptState != SaleState.Open)
                    {
                        btnSaveForeignApt.PerformClick();
                    }

                    var item = (SaleItemModel)gridView1.GetFocusedRow();
                    if (item == null)
                    {
                        return;
                    }

                    var form = new ProductLabelListDetailViewForm(item, false);
                    form.ShowDialog();

                    // Reloads after the label window closes, since it may have changed the line's
                    // marking data.
                    _bviewModel.Load();
                }
                catch (System.Exception ex)
                {
                    ex.WriteErrorToFile(); ex.ShowError();
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void PreviewLabelFromGrid2()
        {
            if (_fiscalizationManagerFactory.IsFiscalizationEnabled)
            {
                try
                {
                    if (_bviewModel.Model.ReceiptState != SaleState.Open)
                    {
                        btnSaveForeignApt.PerformClick();
                    }

                    var item = (SaleItemModel)gridView2.GetFocusedRow();
                    if (item == null)
                    {
                        return;
                    }

                    var form = new ProductLabelListDetailViewForm(item, false);
                    form.ShowDialog();

                    _bviewModel.Load();
                }
                catch (System.Exception ex)
                {
                    ex.WriteErrorToFile(); ex.ShowError();
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void repositoryItemButtonEdit1_ButtonPressed(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            PreviewLabelFromGrid();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void repositoryItemButtonEdit2_ButtonPressed(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            PreviewLabelFromGrid2();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void gridView1_KeyDown(object sender, KeyEventArgs e)
        {
            // Ctrl+M or the numeric keypad * key opens the label details for the focused line.
            if ((e.Control && e.KeyCode == Keys.M) || e.KeyCode == Keys.Multiply)
            {
                PreviewLabelFromGrid();
            }
        }


#if LEFTOUT // F5GTuGY5FWT exists in no file and nothing wires it
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void FoolscabPayment_Click(object sender, EventArgs e)
        {
            try
            {
                F5GTuGY5FWT();
            }
            catch (System.Exception ex)
            {
                ex.WriteErrorToFile(); ex.ShowError();
            }
        }
#endif

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void QuickProduct_Click(object sender, EventArgs e)
        {
            try
            {
                var form = new QuickProductForSAleCheckListView();
                // The quick product list adds items through this callback rather than returning a
                // result.
                form.AddRequest = OnItemBatchSelected;
                form.ShowDialog();
                form.Dispose();
            }
            catch (Exception ex)
            {
                ex.WriteErrorToFile(); ex.ShowError();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AddItemBatchToSale(Guid batchId)
        {
            var form = new AddToSaleDetailView("");
            form.AddRequest = saleRefund_ItemBatchSelected;
            form.LoadInfo(batchId, 0, false);
            // The receipt is reloaded on both paths, because items may have been added through the
            // callback even when the dialog is not confirmed with OK.
            if (form.ShowDialog() != DialogResult.OK)
            {
                _bviewModel.Load();
                return;
            }

            _bviewModel.Load();

            // Dispose is reached only on the OK path; the early return leaves the form undisposed.
            form.Dispose();
            form = null;

            // Subscribers are told the batch and receipt changed only when the dialog returned OK;
            // on any other result the method returns early.
            PubSub.BatchChanged(batchId);
            PubSub.InvokeOnViewLoadSaleItems(_bviewModel.Items);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            // Releases this component only on an explicit dispose, not when called from a
            // finalizer.
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }
    }
}
