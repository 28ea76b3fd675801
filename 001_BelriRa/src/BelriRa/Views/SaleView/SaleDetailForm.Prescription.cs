/*
 * Partial class for the sale detail form that handles per-item and whole-receipt discount dialogs,
 * product label entry, and loading and clearing a DMED prescription. Discount handlers change
 * items through _viewModel, reload it, and then republish the item list through PubSub so other
 * views see the new amounts. SetPrescription and ClosePrescription are paired: the first shows the
 * prescription group and hides recommendations, and the second hides the group, clears the dose
 * data and restores recommendations from the saved flag. The focused prescription row is turned
 * into a short search text that is published through OnStockingPageChangePriceBuyNotificationV2,
 * and an empty string is published to clear it.
 */
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Layout;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;
using LanvoLix;
using LanvoLix.Models;
using LanvoLix.Models.Settings;
using BelriRa.MELDEVIOFiscalization;
using BelriRa.Views.DMED;
using BelriRa.Views.DocumentView.SaleView;
using BelriRa.Views.ProductLabel;
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using System.Windows.Forms;
using NordaRo.Helpers;

namespace BelriRa.Views.SaleView
{
    public partial class SaleDetailForm : BaseForm, IPaymentSupportForm
    {
        // Whether the recommendations were shown before a prescription hid them.
        private bool _recommendationsWereVisible;

        /// <summary>
        /// Every time the item grid's popup menu opens, this runs the single-item discount flow for
        /// the focused row. Exceptions, including a cast or member access on the focused row, are
        /// sent to the monitor instead of reaching the grid.
        /// </summary>
        private void gridView1OnPopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
        {
            try
            {
                var selectedItem = (SaleItemModel)gridView1.GetFocusedRow();
                // Stop with a warning, before any discount dialog opens, when HasDiscount is false for
                // this product.
                if (!_viewModel.HasDiscount(selectedItem.ProductId))
                {
                    XtraMessageBox.Show(@"Нет возможности оформления продажу товар не по рецепту. Сохраните чек.", @"Сообщение", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                var discountItem = new DiscountSaleItem()
                {
                    ProductName = selectedItem.ProductName,
                    Quantity = selectedItem.Quantity,
                    PiecesCount = selectedItem.PiecesCount,
                    Discount = selectedItem.Discount ?? 0,
                    DiscountAmount = selectedItem.DiscountAmount ?? 0,
                    FactoryName = selectedItem.FactoryName,
                    TotalSalePrice = selectedItem.TotalSalePrice,
                    SalePrice = selectedItem.SalePrice,
                    SoldPrice = selectedItem.SoldPrice
                };
                var dialog = new SetDiscountForm(discountItem);
                // A negative amount or a cancelled dialog applies nothing, but the discount info
                // and the PubSub republish below still run.
                if (dialog.ShowDialog() == DialogResult.OK && dialog.Model.DiscountAmount >= 0)
                {
                    // Clamps the discount to the line total: an amount of 150 on a TotalSalePrice
                    // of 120 is stored as 120.
                    if (dialog.Model.DiscountAmount > dialog.Model.TotalSalePrice)
                    {
                        dialog.Model.DiscountAmount = dialog.Model.TotalSalePrice;
                    }
                    _viewModel.ApplayDiscount(selectedItem.Id, dialog.Model.DiscountAmount);
                    // Reloads so _viewModel.Items shows the stored discount before it is
                    // republished.
                    _viewModel.Load();
                }

                ShowDiscountInfoIfExists();
                PubSub.InvokeOnViewLoadSaleItems(_viewModel.Items);
            }
            catch (Exception ex)
            {
                ex.SendToMonitor();
            }
        }
        /// <summary>
        /// Spreads one discount amount over the whole receipt. Unlike the single-item handler, this
        /// one does not clamp the amount to the total.
        /// </summary>
        private void OnbarButtonItem1Click(object sender, ItemClickEventArgs e)
        {
            try
            {
                var selectedItem = (SaleItemModel)gridView1.GetFocusedRow();
                var discountItem = new SetDiscountToAllItemsViewModel();
                // Loads before summing so the dialog starts from current data. For items totalling
                // 100 and 50 with discounts 10 and null, the dialog opens with 150 and 10, because
                // Sum over nullable values skips nulls.
                _viewModel.Load();
                discountItem.TotalSalePrice = _viewModel.Items.Sum(x => x.TotalSalePrice);
                discountItem.DiscountAmount = _viewModel.Items.Sum(x => x.DiscountAmount) ?? 0;
                var dialog = new SetDiscountToAllItemsForm(discountItem);
                if (dialog.ShowDialog() == DialogResult.OK && dialog.Model.DiscountAmount >= 0)
                {
                    _viewModel.ApplayDiscountToAllItems(dialog.Model.DiscountAmount);
                    _viewModel.Load();
                }

                ShowDiscountInfoIfExists();
                PubSub.InvokeOnViewLoadSaleItems(_viewModel.Items);
            }
            catch (Exception ex)
            {
                ex.SendToMonitor();
            }
        }
        /// <summary>
        /// Runs the barButtonAbout action only while it is enabled, so a caller cannot get around a
        /// disabled button.
        /// </summary>
        internal void LayoutGridView1OnKeyDown()
        {
            if (barButtonAbout.Enabled)
            {
                barButtonAbout.PerformClick();
            }
        }
        /// <summary>
        /// Runs the fiscal check button action in the same way, only while barButtonFiscalCheck is
        /// enabled.
        /// </summary>
        internal void LayoutGrdForSpendingLayoutOnKeyDown()
        {
            if (barButtonFiscalCheck.Enabled)
            {
                barButtonFiscalCheck.PerformClick();
            }
        }
        private void OnFocusedRowChanged(object sender, ItemClickEventArgs e)
        { 
        }
        /// <summary>
        /// Overload for editor button presses. Any exception from building the fiscalization
        /// factory is caught here, because ShowProductLabelEntryForm creates the factory outside
        /// its own try.
        /// </summary>
        private void OnbarButtonItem1Click(object sender, ButtonPressedEventArgs e)
        {
            try
            {
                ShowProductLabelEntryForm();
            }
            catch (Exception ex)
            {
                ex.SendToMonitor();
            }
        }
        /// <summary>
        /// Does nothing unless fiscalization is enabled or a sale row is focused. Product labels
        /// are shown for the focused item.
        /// </summary>
        public void ShowProductLabelEntryForm()
        {
            var fiscalizationFacory = new FiscalizationManagerFactory();
            if (fiscalizationFacory.IsFiscalizationEnabled)
            {
                try
                {
                    var selectedItem = (SaleItemModel)gridView1.GetFocusedRow();
                    if (selectedItem == null)
                    {
                        return;
                    }
                    var form = new ProductLabelListDetailViewForm(selectedItem, false);
                    form.ShowDialog();
                    // Reloads whatever the label dialog returns, since the dialog may have changed
                    // the item's labels.
                    _viewModel.Load();
                }
                catch (Exception ex)
                {
                    ex.SendToMonitor();
                }
            }
        }
        /// <summary>
        /// Switches the mode radio group to its first entry, updates prices and stock for the
        /// prescribed drugs, and shows the prescription group.
        /// </summary>
        public void SetPrescription(List<DrugFlatDto> prescriptions)
        {
            radioGroupMode.SelectedIndex = 0;
            _viewModel.PriceStockUpdate(prescriptions);
            layoutControlGroup2.Visibility = LayoutVisibility.Always;
            // Must be read before the next line hides the panel, or it would always be false. If
            // SetPrescription runs twice without ClosePrescription, the second call saves the
            // hidden state, so the load buttons close the current prescription first.
            _recommendationsWereVisible = groupRecommendations.Visibility == LayoutVisibility.Always;
            RecommendationPanelVisibility(false);
        }
        /// <summary>
        /// Clears the published search text, asks to drop any open prescription (defaulting to No),
        /// then searches DMED and applies the chosen prescription. Once confirmed, the old
        /// prescription stays cleared even if the search or dialog is cancelled.
        /// </summary>
        private void simpleButton1_Click(object sender, EventArgs e)
        {
            try
            {
                PubSub.OnStockingPageChangePriceBuyNotificationV2(string.Empty);
                if (layoutControlGroup2.Visible)
                {
                    if (XtraMessageBox.Show("Текущий рецепт будет очищен. Вы уверены?", "Сообщение", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                    {
                        ClosePrescription();
                    }
                    else
                    {
                        return;
                    }
                }
                _DMEDPrescriptionGetFromAPIDetailView = new DMEDPrescriptionGetFromAPIDetailView();
                if (!_DMEDPrescriptionGetFromAPIDetailView.Search())
                {
                    return;
                }
                if (_DMEDPrescriptionGetFromAPIDetailView.ShowDialog() != DialogResult.OK)
                {
                    return;
                }
                SetPrescription(_DMEDPrescriptionGetFromAPIDetailView.Prescriptions);
            }
            catch (Exception ex)
            {
                ex.SendToMonitor();
            }
        }
        /// <summary>
        /// Restores the recommendation panel to the state saved by SetPrescription. If no
        /// prescription was set, the saved flag is false and the panel stays hidden.
        /// </summary>
        public void ClosePrescription()
        {
            layoutControlGroup2.Visibility = LayoutVisibility.Never;
            _viewModel.ClearDoseDict();
            RecommendationPanelVisibility(_recommendationsWereVisible);
        }
        /// <summary>
        /// Asks for confirmation (default No) before closing the prescription and clearing the
        /// published search text.
        /// </summary>
        private void simpleButton2_Click(object sender, EventArgs e)
        {
            if (XtraMessageBox.Show("Вы уверены?", "Сообщение", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
            {
                ClosePrescription();
                PubSub.OnStockingPageChangePriceBuyNotificationV2(string.Empty);
            }
        }
        private void CheckEditDescriptionUseATCOnCheckedChanged(object sender, EventArgs e)
        {
            try
            {
                OnLayoutGridView1OnClick();
            }
            catch (Exception ex)
            {
                ex.SendToMonitor();
            }
        }
        /// <summary>
        /// Returns the focused prescription row, or null when no row is focused.
        /// </summary>
        public DrugFlatDto GetPrescription()
        {
            var selectedItem = (DrugFlatDto)gridViewSalers.GetFocusedRow();
            if (selectedItem == null)
            {
                return null;
            }
            return selectedItem;
        }
        /// <summary>
        /// Builds the search text from the focused prescription and publishes it. For example,
        /// titles [A, B, C] in the medication mode with identification checked and Dosageis [10mg]
        /// give "A B 10mg".
        /// </summary>
        private void OnLayoutGridView1OnClick()
        {
            var selectedItem = (DrugFlatDto)gridViewSalers.GetFocusedRow();
            if (selectedItem == null)
            {
                return;
            }
            string description = "";
            // A null EditValue throws here, and every caller catches the exception and sends it to
            // the monitor. When neither mode matches, the text starts empty, so an
            // identification-only result begins with a space.
            if (radioGroupMode.EditValue.ToString() == "Медикамент")
            {
                // Only the first two titles are used, so that a long list does not push out the
                // dosage part.
                if (selectedItem.MedicationTitles.Count > 2)
                {
                    description += string.Join(" ", selectedItem.MedicationTitles.Take(2));
                }
                else
                {
                    description += string.Join(" ", selectedItem.MedicationTitles);
                }
            }
            if (radioGroupMode.EditValue.ToString() == "ATC")
            {
                if (selectedItem.ATCs.Count > 2)
                {
                    description += string.Join(" ", selectedItem.ATCs.Take(2));
                }
                else
                {
                    description += string.Join(" ", selectedItem.ATCs);
                }
            }
            if (checkEditIdentification.Checked)
            {
                description += " ";
                description += string.Join(" ", selectedItem.Dosageis);
            }
            // Cuts the text to its first 50 characters before publishing.
            if (description.Length > 50)
            {
                description = description.Substring(0, 50);
            }
            PubSub.OnStockingPageChangePriceBuyNotificationV2(description);
        }
        private void LayoutGrdForSpendingLayoutOnClick(object sender, EventArgs e)
        {
            try
            {
                OnLayoutGridView1OnClick();
            }
            catch (Exception ex)
            {
                ex.SendToMonitor();
            }
        }
        private void LayoutGridView1OnKeyDown(object sender, EventArgs e)
        {
            try
            {
                OnLayoutGridView1OnClick();
            }
            catch (Exception ex)
            {
                ex.SendToMonitor();
            }
        }
        /// <summary>
        /// Same prescription loading flow as simpleButton1_Click, but only when
        /// AppStateManager.DMED.Enable is set. Otherwise the exception thrown here goes straight to
        /// the monitor and nothing else happens.
        /// </summary>
        private void simpleButton3_Click(object sender, EventArgs e)
        {
            try
            {
                if (!AppStateManager.DMED.Enable)
                {
                    throw new Exception("DMED включен");
                }
                PubSub.OnStockingPageChangePriceBuyNotificationV2(string.Empty);
                if (layoutControlGroup2.Visible)
                {
                    if (XtraMessageBox.Show("Текущий рецепт будет очищен. Вы уверены?", "Сообщение", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                    {
                        ClosePrescription();
                    }
                    else
                    {
                        return;
                    }
                }
                _DMEDPrescriptionGetFromAPIDetailView = new DMEDPrescriptionGetFromAPIDetailView();
                if (!_DMEDPrescriptionGetFromAPIDetailView.Search())
                {
                    return;
                }
                if (_DMEDPrescriptionGetFromAPIDetailView.ShowDialog() != DialogResult.OK)
                {
                    return;
                }
                SetPrescription(_DMEDPrescriptionGetFromAPIDetailView.Prescriptions);
            }
            catch (Exception ex)
            {
                ex.SendToMonitor();
            }
        }

        /// <summary>
        /// Opens the payment form with the UDS payment type and the flag set to true. Errors are
        /// sent to the monitor.
        /// </summary>
        private void oplataBonusom_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                ShowPaymentForm(true, PaymentTypeEnum.UDS);
            }
            catch (Exception ex)
            {
                ex.SendToMonitor();
            }
        }

        /// <summary>
        /// Raises simpleButtonClearCheck's click in code, so its attached handler runs as if the
        /// user had pressed it.
        /// </summary>
        public void ShowDMEDReceiptInputForm()
        {
            try
            {
                simpleButtonClearCheck.PerformClick();
            }
            catch (Exception ex)
            {
                ex.SendToMonitor();
            }
        }

        /// <summary>
        /// Standard form disposal: designer components are released only when disposing explicitly,
        /// then the base form cleans up.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
