/*
 * Shows a filterable list of sales in an upper grid and the items of the focused sale in a lower
 * grid. All data comes from one SaleSearchViewModel behind mainBindingSource, and child binding
 * sources read its Sales, SaleItems and Users lists. Filter editors are bound to model properties,
 * so each reload first commits pending edits and then calls LoadSales; the focused sale's items
 * then load through LoadItems. When the focused row changes, the Return and Close Receipt buttons
 * are enabled or disabled and the items are reloaded. The user filter and the deleted-sales flag
 * are saved to a file on closing and restored when the form is shown. The return and close-receipt
 * actions refresh the not-closed documents through PubSub and then close the form.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using LanvoLix.Common;
using LanvoLix.Models.Documents;
using BelriRa.Managers;
using BelriRa.Services;
using BelriRa.Views.ProductLabel;
using NordaRo.Helpers;

namespace BelriRa.Views.SaleView
{
    public class SaleListView : BaseForm
    {
        /// <summary>
        /// The single model all bindings read. The filter editors write UserId, IsLoadDeletedSales,
        /// DateFrom, DateTo and ProductName into it, and the grids and user lookup read its Sales,
        /// SaleItems and Users lists through child binding sources of mainBindingSource.
        /// </summary>
        private SaleSearchViewModel WriteDataModel;
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraLayout.LayoutControl layoutControl;
        private DevExpress.XtraLayout.LayoutControlGroup rootGroup;
        private DevExpress.XtraEditors.SimpleButton findButton;
        private DevExpress.XtraEditors.TextEdit saleIdEdit;
        private DevExpress.XtraEditors.DateEdit endDateTime;
        private DevExpress.XtraEditors.DateEdit startDateTime;
        private DevExpress.XtraGrid.GridControl saleItemGrid;
        private DevExpress.XtraGrid.Views.Grid.GridView saleItemView;
        private DevExpress.XtraLayout.LayoutControlItem saleItemGridItem;
        private DevExpress.XtraLayout.LayoutControlItem startDateTimeItem;
        private DevExpress.XtraLayout.LayoutControlItem endDateTimeItem;
        private DevExpress.XtraLayout.EmptySpaceItem topEmptySpaceItem;
        private DevExpress.XtraLayout.LayoutControlItem saleIdEditItem;
        private DevExpress.XtraLayout.LayoutControlItem findButtonItem;
        private System.Windows.Forms.BindingSource mainBindingSource;
        private System.Windows.Forms.BindingSource salesBindingSource;
        private System.Windows.Forms.BindingSource saleItemsBindingSource;
        private DevExpress.XtraGrid.Columns.GridColumn itemNoColumn;
        private DevExpress.XtraGrid.Columns.GridColumn itemProductNameColumn;
        private DevExpress.XtraGrid.Columns.GridColumn itemManufacturerColumn;
        private DevExpress.XtraGrid.Columns.GridColumn itemSalePriceColumn;
        private DevExpress.XtraGrid.Columns.GridColumn itemQuantityColumn;
        private DevExpress.XtraGrid.Columns.GridColumn itemUnitColumn;
        private DevExpress.XtraGrid.Columns.GridColumn itemSeriesColumn;
        private DevExpress.XtraGrid.Columns.GridColumn itemUnitsInPackColumn;
        private DevExpress.XtraGrid.Columns.GridColumn amountPosColumn;
        private DevExpress.XtraGrid.Columns.GridColumn itemAmountColumn;
        private DevExpress.XtraEditors.SimpleButton exportButton;
        private DevExpress.XtraEditors.SimpleButton printButton;
        private DevExpress.XtraLayout.LayoutControlItem printButtonItem;
        private DevExpress.XtraLayout.LayoutControlItem exportButtonItem;
        private DevExpress.XtraLayout.EmptySpaceItem bottomEmptySpaceItem;
        private DevExpress.XtraLayout.SplitterItem splitterItem;
        private DevExpress.XtraEditors.SimpleButton closeFiscalReceiptButton;
        private DevExpress.XtraLayout.LayoutControlItem closeFiscalReceiptItem;
        private DevExpress.XtraGrid.Columns.GridColumn itemBarcodeColumn;
        private DevExpress.XtraGrid.GridControl saleGrid;
        private DevExpress.XtraGrid.Views.Grid.GridView saleListView;
        private DevExpress.XtraGrid.Columns.GridColumn saleNumberColumn;
        private DevExpress.XtraGrid.Columns.GridColumn saleUserColumn;
        private DevExpress.XtraGrid.Columns.GridColumn saleDateColumn;
        private DevExpress.XtraGrid.Columns.GridColumn saleStateColumn;
        private DevExpress.XtraGrid.Columns.GridColumn saleTypeColumn;
        private DevExpress.XtraGrid.Columns.GridColumn saleItemCountColumn;
        private DevExpress.XtraGrid.Columns.GridColumn saleCommentColumn;
        private DevExpress.XtraGrid.Columns.GridColumn amountColumn;
        private DevExpress.XtraGrid.Columns.GridColumn saleCashColumn;
        private DevExpress.XtraGrid.Columns.GridColumn saleDiscountColumn;
        private DevExpress.XtraGrid.Columns.GridColumn saleCustomerColumn;
        private DevExpress.XtraLayout.LayoutControlItem saleGridItem;
        private DevExpress.XtraGrid.Columns.GridColumn saleIdColumn;
        private DevExpress.XtraEditors.LookUpEdit userLookUpEdit;
        private DevExpress.XtraLayout.LayoutControlItem userLookUpEditItem;
        private System.Windows.Forms.BindingSource usersBindingSource;
        private DevExpress.XtraGrid.Columns.GridColumn itemSupplierColumn;
        private DevExpress.XtraGrid.Columns.GridColumn itemSumColumn;
        private DevExpress.XtraGrid.Columns.GridColumn itemCostColumn;
        private DevExpress.XtraGrid.Columns.GridColumn itemDiscountColumn;
        private DevExpress.XtraGrid.Columns.GridColumn amountCashColumn;
        private DevExpress.XtraGrid.Columns.GridColumn itemMarginColumn;
        private DevExpress.XtraGrid.Columns.GridColumn saleCostColumn;
        private DevExpress.XtraGrid.Columns.GridColumn itemExpiryDateColumn;
        private DevExpress.XtraGrid.Columns.GridColumn saleCardColumn;
        private DevExpress.XtraGrid.Columns.GridColumn saleUzcardColumn;
        private DevExpress.XtraGrid.Columns.GridColumn saleHumoColumn;
        private DevExpress.XtraGrid.Columns.GridColumn saleClickColumn;
        private DevExpress.XtraGrid.Columns.GridColumn salePaymeColumn;
        private DevExpress.XtraGrid.Columns.GridColumn saleUzumColumn;
        private DevExpress.XtraGrid.Columns.GridColumn saleTransferColumn;
        private DevExpress.XtraGrid.Columns.GridColumn saleDebtColumn;
        private DevExpress.XtraGrid.Columns.GridColumn saleBonusColumn;
        private DevExpress.XtraEditors.SimpleButton returnButton;
        private DevExpress.XtraLayout.LayoutControlItem returnButtonItem;
        private DevExpress.XtraGrid.Columns.GridColumn itemMarkCodeColumn;
        private DevExpress.XtraGrid.Columns.GridColumn itemVatColumn;
        private DevExpress.XtraGrid.Columns.GridColumn itemUnitQuantityColumn;
        private DevExpress.XtraGrid.Columns.GridColumn itemNoteColumn;
        private DevExpress.XtraEditors.CheckEdit loadDeletedSalesCheckEdit;
        private DevExpress.XtraLayout.LayoutControlItem loadDeletedSalesItem;
        private DevExpress.XtraGrid.Columns.GridColumn saleSyncStateColumn;
        private DevExpress.XtraGrid.Columns.GridColumn saleFiscalStateColumn;
        private DevExpress.XtraGrid.Columns.GridColumn saleMeldevioStateColumn;
        private DevExpress.XtraGrid.Columns.GridColumn productLabelColumn;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit productLabelButtonEdit;
        private DevExpress.XtraGrid.Columns.GridColumn saleListItemLabelCountDisplay;
        private DevExpress.XtraGrid.Columns.GridColumn saleVatColumn;
        private DevExpress.XtraGrid.Columns.GridColumn saleMarginColumn;
        private DevExpress.XtraGrid.Columns.GridColumn saleShiftColumn;

        public SaleListView()
        {
            InitializeComponent();

            // Created after InitializeComponent so the binding sources exist. Assigning the
            // instance replaces the designer's type-only DataSource, which lets the child sources
            // resolve against real lists.
            WriteDataModel = new BelriRa.Views.SaleView.SaleSearchViewModel(this);

            this.mainBindingSource.DataSource = this.WriteDataModel;
            // Every position passed below is a fixed number except the last, which is derived:
            // saleTypeColumn has VisibleIndex 6 from the designer, so the call receives 7.
            var refreshGridViewValidator = new GridRefreshValidator(saleListView, nameof(SaleModel.IsDeleted));
            refreshGridViewValidator.AddFieldThatIfItChangedItWillStartRefresh(2, saleFiscalStateColumn);
            refreshGridViewValidator.AddFieldThatIfItChangedItWillStartRefresh(23, saleSyncStateColumn);
            refreshGridViewValidator.AddFieldThatIfItChangedItWillStartRefresh(saleTypeColumn.VisibleIndex + 1, saleMeldevioStateColumn);

            // Must run after InitializeComponent, because the designer sets the footer and the
            // three amount columns to visible and this call overrides them.
            LoadPermissions();
        }

        /// <summary>
        /// Hides footer totals without SALE_REPORT_VIEW. One permission controls all three amount
        /// columns. The same return-document permission shows or hides both the close-receipt and
        /// return layout items, while their enabled state is set per row in OnFocusedNodeView.
        /// </summary>
        void LoadPermissions()
        {
            this.saleListView.OptionsView.ShowFooter = UserPermisionManager.HasAccess(PermissionTable.SALE_REPORT_VIEW);

            this.amountPosColumn.Visible = UserPermisionManager.HasAccess(PermissionTable.SALE_REPORT_COST_POSS_PAYMENT_HIDE);
            this.amountColumn.Visible = UserPermisionManager.HasAccess(PermissionTable.SALE_REPORT_COST_POSS_PAYMENT_HIDE);
            this.amountCashColumn.Visible = UserPermisionManager.HasAccess(PermissionTable.SALE_REPORT_COST_POSS_PAYMENT_HIDE);

            if(UserPermisionManager.HasAccess(PermissionTable.SALE_REPORT_ALLOW_RETURN_DOCUMENT))
            {
                this.closeFiscalReceiptItem.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
            }
            else
            {
                this.closeFiscalReceiptItem.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            }

            if (UserPermisionManager.HasAccess(PermissionTable.SALE_REPORT_ALLOW_RETURN_DOCUMENT))
            {
                this.returnButtonItem.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
            }
            else
            {
                this.returnButtonItem.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            }
        }

        /// <summary>
        /// Find button handler. Any error from the reload is shown in a dialog instead of
        /// propagating.
        /// </summary>
        void OnClickButtonFind(object sender, EventArgs e)
        {
            try
            {
                LoadThisForm();
            }
            catch (Exception exp)
            {
                exp.ShowError();
            }
        }

        /// <summary>
        /// EndEdit pushes any value still in an editor into the model, so LoadSales filters by what
        /// the user sees on screen. LoadItems runs through Invoke because it reads the focused row
        /// of a UI grid.
        /// </summary>
        void LoadThisForm()
        {
            this.mainBindingSource.EndEdit();
            this.LoadData(() => { WriteDataModel.LoadSales(); this.Invoke(new Action(LoadItems)); });
        }

        /// <summary>
        /// Users load first so the lookup can display the restored UserId. Without the saved file,
        /// the model keeps its own defaults. This path loads sales without queuing LoadItems.
        /// </summary>
        void FormShown(object sender, EventArgs e)
        {
            try
            {
                WriteDataModel.LoadUsers();

                if (System.IO.File.Exists(SaleListFilterModel.FileName))
                {
                    var saleListFilterModel = FileManager.Load<SaleListFilterModel>(SaleListFilterModel.FileName, false);

                    WriteDataModel.UserId = saleListFilterModel.UserId;
                    WriteDataModel.IsLoadDeletedSales = saleListFilterModel.IsLoadDeletedSales;
                }

                this.LoadData(WriteDataModel.LoadSales);
            }
            catch (Exception exp)
            {
                exp.ShowError();
            }
        }

        void OnFocusedNodeView(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            try
            {
                // GetFocusedRow returns null when the grid is empty, and the else branch then
                // disables Return.
                var model = this.saleListView.GetFocusedRow() as SaleModel;
                if (model != null)
                {
                    // Close Receipt is enabled only for a retail sale whose receipt state is
                    // Error. The item's visibility still depends on the permission check.
                    closeFiscalReceiptItem.Enabled = model.SaleType == SaleType.RetailSale && model.ReceiptState == SaleState.Error;

                    // The button is enabled for a sale, not a return, in CLOSED or RETURNED, the
                    // two states OnClickReturnButton acts on.
                    returnButton.Enabled = model.SaleType == SaleType.RetailSale && (model.ReceiptState == SaleState.Close || model.ReceiptState == SaleState.Returned);
                }
                else
                {
                    returnButton.Enabled = false;
                }
                // Runs on both branches, so an empty selection also clears the items grid.
                LoadItems();
            }
            catch (Exception exp)
            {
                exp.ShowError();
            }
        }

        /// <summary>
        /// With no focused sale, an empty list is assigned. PropertyChanged is raised so
        /// saleItemsBindingSource rebinds and the lower grid empties. The label button column
        /// appears only for a non-deleted fiscal receipt.
        /// </summary>
        public void LoadItems()
        {
            SaleModel sale = this.saleListView.GetFocusedRow() as SaleModel;
            if (sale == null)
            {
                this.WriteDataModel.SaleItems = new List<SaleItemModel>();
                this.WriteDataModel.RaisePropertyChanged(nameof(SaleSearchViewModel.SaleItems));
                return;
            }

            this.productLabelColumn.Visible = !sale.IsDeleted && sale.IsFiscalReceipt;
            this.WriteDataModel.LoadSaleItems(sale);
        }

        /// <summary>
        /// Reloads items for the currently focused sale and shows any error in a dialog.
        /// </summary>
        void RefreshData(object sender, EventArgs e)
        {
            try
            {
                LoadItems();
            }
            catch (Exception exp)
            {
                exp.ShowError();
            }
        }

        /// <summary>
        /// Wired to the Print button. It prints by the focused sale's Id and does nothing when no
        /// row is focused.
        /// </summary>
        void SaveSaleClick(object sender, EventArgs e)
        {
            try
            {
                var model = this.saleListView.GetFocusedRow() as SaleModel;
                if (model == null)
                {
                    return;
                }
                Printing.ReceiptPrinter.PrintSale(model.Id);
            }
            catch (Exception exp)
            {
                exp.ShowError();
            }
        }

        /// <summary>
        /// Exports the lower items grid, not the sale list, so the file holds the focused sale's
        /// items. A default file name is built only for retail sales and customer returns; other
        /// types start with an empty name.
        /// </summary>
        void OnClickExportButton(object sender, EventArgs e)
        {
            try
            {
                SaleModel model = this.saleListView.GetFocusedRow() as SaleModel;
                if (model == null)
                    return;
                SaveFileDialog saveFileDialog1 = new SaveFileDialog();
                saveFileDialog1.Filter = "Excel Files (*.xlsx)|*.xlsx";
                if(model.SaleType == SaleType.RetailSale)
                    saveFileDialog1.FileName = string.Format("Отчет по чеку {0}", model.Number);
                if(model.SaleType == SaleType.ReturnFromCustomer)
                    saveFileDialog1.FileName = string.Format("Отчет по возврату {0}", model.Number);

                if (saveFileDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    this.saleItemView.ExportToXlsx(saveFileDialog1.FileName);
                }
            }
            catch (Exception exp)
            {
                exp.ShowError();
            }
        }

        /// <summary>
        /// A non-empty error string from CloseFiscalReceipt is turned into an exception so it
        /// shares the catch path, which hides the loading panel and shows the message. After that,
        /// execution continues past the catch. Either outcome therefore refreshes not-closed
        /// documents and closes the form; only an empty focus returns early.
        /// </summary>
        void OnClickCloseFiscalReceipt(object sender, EventArgs e)
        {
            try
            {
                var model = this.saleListView.GetFocusedRow() as SaleModel;
                if (model == null)
                {
                    return;
                }

                ShowLoadingPanel();
                string error = WriteDataModel.CloseFiscalReceipt(model.Id);
                if (!string.IsNullOrEmpty(error))
                {
                    throw new Exception(error);
                }
            }
            catch (Exception exp)
            {
                CloseLoadingPanel();
                exp.ShowError();
            }

            PubSub.LoadNotClosedDocuments();
            CloseLoadingPanel();
            this.Close();
        }

        /// <summary>
        /// Negative handles, which are not data rows, are skipped. A deleted sale gets only
        /// strikeout and no color. Later checks overwrite earlier ones, so a ReturnFromCustomer in
        /// state Close ends up Pink rather than YellowGreen, and Returned wins over every other
        /// color.
        /// </summary>
        void row_cell_style(object sender, DevExpress.XtraGrid.Views.Grid.RowCellStyleEventArgs e)
        {
            if (e.RowHandle < 0)
                return;

            SaleModel sale = this.saleListView.GetRow(e.RowHandle) as SaleModel;
            if (sale == null)
                return;

            if (sale.IsDeleted)
            {
                e.Appearance.Font = new System.Drawing.Font(e.Appearance.Font, System.Drawing.FontStyle.Strikeout);
                return;
            }

            if (sale.ReceiptState == SaleState.Open)
                e.Appearance.BackColor = System.Drawing.Color.Orange;

            if (sale.ReceiptState == SaleState.Close)
                e.Appearance.BackColor = System.Drawing.Color.YellowGreen;

            if (sale.SaleType == SaleType.ReturnFromCustomer)
                e.Appearance.BackColor = System.Drawing.Color.Pink;

            if (sale.ReceiptState == SaleState.ReturnOrdered)
                e.Appearance.BackColor = System.Drawing.Color.SkyBlue;

            if (sale.ReceiptState == SaleState.Returned)
                e.Appearance.BackColor = System.Drawing.Color.Red;
        }

        /// <summary>
        /// The box is bound to the model's ProductName. Return commits the text with DoValidate and
        /// reloads. Escape clears the text, and LoadThisForm's EndEdit then pushes the empty value
        /// before reloading.
        /// </summary>
        void SaleIdEditKeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Return)
            {
                try
                {
                    this.saleIdEdit.DoValidate();
                    LoadThisForm();
                }
                catch (Exception exp)
                {
                    exp.ShowError();
                }
            }

            if (e.KeyCode == System.Windows.Forms.Keys.Escape)
            {
                this.saleIdEdit.Text = string.Empty;
                LoadThisForm();
            }
        }

        /// <summary>
        /// Only Return reloads. Other keys leave the typed date uncommitted until the next reload's
        /// EndEdit.
        /// </summary>
        void StartDateTimeKeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Return)
            {
                try
                {
                    // The date is committed to DateFrom before the reload reads it.
                    this.startDateTime.DoValidate();
                    LoadThisForm();
                }
                catch (Exception exp)
                {
                    exp.ShowError();
                }
            }
        }

        /// <summary>
        /// Only Return reloads, as for the start date.
        /// </summary>
        void EndDateTimeKeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Return)
            {
                try
                {
                    // The date is committed to DateTo before the reload reads it.
                    this.endDateTime.DoValidate();
                    LoadThisForm();
                }
                catch (Exception exp)
                {
                    exp.ShowError();
                }
            }
        }

        /// <summary>
        /// State Close starts a return. State Returned asks whether to cancel the return, and
        /// answering No leaves the form open. Any other state skips both branches but still
        /// refreshes and closes the form, as does a failure, because the trailing steps run after
        /// the catch.
        /// </summary>
        void OnClickReturnButton(object sender, EventArgs e)
        {
            try
            {
                var model = this.saleListView.GetFocusedRow() as SaleModel;
                if (model == null)
                {
                    return;
                }

                if (model.ReceiptState == SaleState.Close)
                {
                    ShowLoadingPanel();
                    WriteDataModel.ReturnSale(model.Id);
                }

                if (model.ReceiptState == SaleState.Returned)
                {
                    if (Helpers.XtraMessageBoxHelper.ShowQuestion("Отменить возврат?", null) == DialogResult.Yes)
                    {
                        WriteDataModel.CancelReturnSale(model.Id);
                        ShowLoadingPanel();
                    }
                    else
                    {
                        return;
                    }
                }
            }
            catch (Exception exp)
            {
                CloseLoadingPanel();
                exp.ShowError();
            }

            PubSub.LoadNotClosedDocuments();
            CloseLoadingPanel();
            this.Close();
        }

        /// <summary>
        /// Deleted items get strikeout in every cell. Otherwise only the label-count column is
        /// colored, and only for labeled items. The value's absolute magnitude is compared with 100
        /// and null counts as 0, so 100 or -100 shows LightGreen, while 40 or null shows Yellow.
        /// </summary>
        void SaleItemRowStyle(object sender, DevExpress.XtraGrid.Views.Grid.RowCellStyleEventArgs e)
        {
            if (e.RowHandle < 0) return;

            SaleItemModel si = this.saleItemView.GetRow(e.RowHandle) as SaleItemModel;
            if (si == null) return;

            if (si.IsDeleted)
            {
                e.Appearance.Font = new System.Drawing.Font(e.Appearance.Font, System.Drawing.FontStyle.Strikeout);
                return;
            }

            if (e.Column.FieldName == this.saleListItemLabelCountDisplay.FieldName && si.IsLabeled)
            {
                if (Math.Abs(si.ScannedProductLabelCountDisplay ?? 0) == 100)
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
        }

        /// <summary>
        /// Fires on CheckedChanged. DoValidate writes the new state into IsLoadDeletedSales before
        /// the reload reads it.
        /// </summary>
        void OnCheckedLoadDeletedSales(object sender, EventArgs e)
        {
            try
            {
                this.loadDeletedSalesCheckEdit.DoValidate();
                LoadThisForm();
            }
            catch (Exception exp)
            {
                exp.ShowError();
            }
        }

        /// <summary>
        /// EndEdit first, so a user picked but not yet committed is what gets saved. Only UserId
        /// and IsLoadDeletedSales persist; the dates and search text are not saved and start from
        /// the model's defaults next time.
        /// </summary>
        void SaleListViewFormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            this.mainBindingSource.EndEdit();

            BelriRa.Managers.FileManager.SaveToFile(SaleListFilterModel.FileName, new SaleListFilterModel()
            {
                UserId = this.WriteDataModel.UserId,
                IsLoadDeletedSales = this.WriteDataModel.IsLoadDeletedSales,
            }, false);
        }

        /// <summary>
        /// Handles the glyph button in the label column of the items grid.
        /// </summary>
        void OnClickCreateProductLabelButton(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            try
            {
                ShowProductLabelEntryForm();
            }
            catch (Exception exp)
            {
                exp.ShowError();
            }
        }

        /// <summary>
        /// Opens the label form modally for the focused item row. It returns without a dialog when
        /// no item is focused.
        /// </summary>
        public void ShowProductLabelEntryForm()
        {
            var saleItem = this.saleItemView.GetFocusedRow() as SaleItemModel;
            if (saleItem == null)
            {
                return;
            }

            var form = new BelriRa.Views.ProductLabel.ProductLabelListDetailViewForm(saleItem, true);
            form.ShowDialog();
        }

        /// <summary>
        /// components owns the binding sources created with it, so disposing it releases them with
        /// the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout and both grids, binds the filter editors to mainBindingSource members,
        /// and sets the DataMember of salesBindingSource, saleItemsBindingSource and
        /// usersBindingSource to Sales, SaleItems and Users. It also wires every event handler
        /// above. The user lookup shows its null text when UserId is null and stores the selected
        /// user's Id. VisibleIndex values fix the column order, including saleTypeColumn's 6 that
        /// the constructor reads.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SaleListView));
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions1 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject3 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject4 = new DevExpress.Utils.SerializableAppearanceObject();
            this.layoutControl = new DevExpress.XtraLayout.LayoutControl();
            this.loadDeletedSalesCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            this.mainBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.userLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            this.usersBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.saleGrid = new DevExpress.XtraGrid.GridControl();
            this.salesBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.saleListView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.saleIdColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.saleNumberColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.saleUserColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.saleDateColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.saleStateColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.saleTypeColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.saleItemCountColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.saleCommentColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.amountColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.saleCashColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.saleDiscountColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.saleCustomerColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.saleCostColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.saleCardColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.saleUzcardColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.saleHumoColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.saleClickColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.salePaymeColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.saleUzumColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.saleTransferColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.saleDebtColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.saleBonusColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.saleSyncStateColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.saleFiscalStateColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.saleMeldevioStateColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.saleVatColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.saleMarginColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.exportButton = new DevExpress.XtraEditors.SimpleButton();
            this.printButton = new DevExpress.XtraEditors.SimpleButton();
            this.returnButton = new DevExpress.XtraEditors.SimpleButton();
            this.closeFiscalReceiptButton = new DevExpress.XtraEditors.SimpleButton();
            this.findButton = new DevExpress.XtraEditors.SimpleButton();
            this.saleIdEdit = new DevExpress.XtraEditors.TextEdit();
            this.endDateTime = new DevExpress.XtraEditors.DateEdit();
            this.startDateTime = new DevExpress.XtraEditors.DateEdit();
            this.saleItemGrid = new DevExpress.XtraGrid.GridControl();
            this.saleItemsBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.saleItemView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.itemNoColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.itemProductNameColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.itemManufacturerColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.itemSalePriceColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.itemQuantityColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.itemUnitColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.itemSeriesColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.itemUnitsInPackColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.amountPosColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.itemAmountColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.itemSupplierColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.itemBarcodeColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.itemSumColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.itemCostColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.itemDiscountColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.amountCashColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.itemMarginColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.itemExpiryDateColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.itemMarkCodeColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.itemVatColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.itemUnitQuantityColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.itemNoteColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.productLabelColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.productLabelButtonEdit = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.saleListItemLabelCountDisplay = new DevExpress.XtraGrid.Columns.GridColumn();
            this.rootGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this.saleItemGridItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.startDateTimeItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.endDateTimeItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.saleIdEditItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.findButtonItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.printButtonItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.exportButtonItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.bottomEmptySpaceItem = new DevExpress.XtraLayout.EmptySpaceItem();
            this.splitterItem = new DevExpress.XtraLayout.SplitterItem();
            this.closeFiscalReceiptItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.saleGridItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.userLookUpEditItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.returnButtonItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.loadDeletedSalesItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.topEmptySpaceItem = new DevExpress.XtraLayout.EmptySpaceItem();
            this.saleShiftColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).BeginInit();
            this.layoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.loadDeletedSalesCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mainBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.userLookUpEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.usersBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.saleGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.salesBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.saleListView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.saleIdEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.endDateTime.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.endDateTime.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.startDateTime.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.startDateTime.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.saleItemGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.saleItemsBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.saleItemView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.productLabelButtonEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rootGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.saleItemGridItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.startDateTimeItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.endDateTimeItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.saleIdEditItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.findButtonItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.printButtonItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.exportButtonItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bottomEmptySpaceItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitterItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.closeFiscalReceiptItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.saleGridItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.userLookUpEditItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.returnButtonItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.loadDeletedSalesItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.topEmptySpaceItem)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl
            // 
            this.layoutControl.Controls.Add(this.loadDeletedSalesCheckEdit);
            this.layoutControl.Controls.Add(this.userLookUpEdit);
            this.layoutControl.Controls.Add(this.saleGrid);
            this.layoutControl.Controls.Add(this.exportButton);
            this.layoutControl.Controls.Add(this.printButton);
            this.layoutControl.Controls.Add(this.returnButton);
            this.layoutControl.Controls.Add(this.closeFiscalReceiptButton);
            this.layoutControl.Controls.Add(this.findButton);
            this.layoutControl.Controls.Add(this.saleIdEdit);
            this.layoutControl.Controls.Add(this.endDateTime);
            this.layoutControl.Controls.Add(this.startDateTime);
            this.layoutControl.Controls.Add(this.saleItemGrid);
            this.layoutControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl.Location = new System.Drawing.Point(0, 0);
            this.layoutControl.Name = "layoutControl";
            this.layoutControl.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(653, 612, 650, 329);
            this.layoutControl.Root = this.rootGroup;
            this.layoutControl.Size = new System.Drawing.Size(1366, 738);
            this.layoutControl.TabIndex = 0;
            this.layoutControl.Text = "layoutControl";
            // 
            // loadDeletedSalesCheckEdit
            // 
            this.loadDeletedSalesCheckEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.mainBindingSource, "IsLoadDeletedSales", true));
            this.loadDeletedSalesCheckEdit.Location = new System.Drawing.Point(990, 13);
            this.loadDeletedSalesCheckEdit.Name = "loadDeletedSalesCheckEdit";
            this.loadDeletedSalesCheckEdit.Properties.Caption = "Удалённые";
            this.loadDeletedSalesCheckEdit.Size = new System.Drawing.Size(116, 23);
            this.loadDeletedSalesCheckEdit.StyleController = this.layoutControl;
            this.loadDeletedSalesCheckEdit.TabIndex = 14;
            this.loadDeletedSalesCheckEdit.CheckedChanged += new System.EventHandler(this.OnCheckedLoadDeletedSales);
            // 
            // mainBindingSource
            // 
            this.mainBindingSource.DataSource = typeof(BelriRa.Views.SaleView.SaleSearchViewModel);
            // 
            // userLookUpEdit
            // 
            this.userLookUpEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.mainBindingSource, "UserId", true));
            this.userLookUpEdit.Location = new System.Drawing.Point(626, 12);
            this.userLookUpEdit.Name = "userLookUpEdit";
            this.userLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.userLookUpEdit.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Name", "Имя")});
            this.userLookUpEdit.Properties.DataSource = this.usersBindingSource;
            this.userLookUpEdit.Properties.DisplayMember = "Name";
            this.userLookUpEdit.Properties.NullText = "Все";
            this.userLookUpEdit.Properties.ShowFooter = false;
            this.userLookUpEdit.Properties.ShowHeader = false;
            this.userLookUpEdit.Properties.ShowLines = false;
            this.userLookUpEdit.Properties.ValueMember = "Id";
            this.userLookUpEdit.Size = new System.Drawing.Size(182, 26);
            this.userLookUpEdit.StyleController = this.layoutControl;
            this.userLookUpEdit.TabIndex = 13;
            // 
            // usersBindingSource
            // 
            this.usersBindingSource.DataMember = "Users";
            this.usersBindingSource.DataSource = this.mainBindingSource;
            // 
            // saleGrid
            // 
            this.saleGrid.DataSource = this.salesBindingSource;
            this.saleGrid.Location = new System.Drawing.Point(12, 42);
            this.saleGrid.MainView = this.saleListView;
            this.saleGrid.Name = "saleGrid";
            this.saleGrid.Size = new System.Drawing.Size(1342, 326);
            this.saleGrid.TabIndex = 12;
            this.saleGrid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.saleListView});
            // 
            // salesBindingSource
            // 
            this.salesBindingSource.DataMember = "Sales";
            this.salesBindingSource.DataSource = this.mainBindingSource;
            // 
            // saleListView
            // 
            this.saleListView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.saleIdColumn,
            this.saleNumberColumn,
            this.saleUserColumn,
            this.saleDateColumn,
            this.saleStateColumn,
            this.saleTypeColumn,
            this.saleItemCountColumn,
            this.saleCommentColumn,
            this.amountColumn,
            this.saleCashColumn,
            this.saleDiscountColumn,
            this.saleCustomerColumn,
            this.saleCostColumn,
            this.saleCardColumn,
            this.saleUzcardColumn,
            this.saleHumoColumn,
            this.saleClickColumn,
            this.salePaymeColumn,
            this.saleUzumColumn,
            this.saleTransferColumn,
            this.saleDebtColumn,
            this.saleBonusColumn,
            this.saleSyncStateColumn,
            this.saleFiscalStateColumn,
            this.saleMeldevioStateColumn,
            this.saleVatColumn,
            this.saleMarginColumn,
            this.saleShiftColumn});
            this.saleListView.GridControl = this.saleGrid;
            this.saleListView.Name = "saleListView";
            this.saleListView.OptionsBehavior.AllowIncrementalSearch = true;
            this.saleListView.OptionsBehavior.Editable = false;
            this.saleListView.OptionsBehavior.ReadOnly = true;
            this.saleListView.OptionsView.ColumnAutoWidth = false;
            this.saleListView.OptionsView.ShowFooter = true;
            this.saleListView.OptionsView.ShowGroupPanel = false;
            this.saleListView.OptionsView.ShowIndicator = false;
            this.saleListView.RowCellStyle += new DevExpress.XtraGrid.Views.Grid.RowCellStyleEventHandler(this.row_cell_style);
            this.saleListView.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.OnFocusedNodeView);
            // 
            // saleIdColumn
            // 
            this.saleIdColumn.FieldName = "Id";
            this.saleIdColumn.Name = "saleIdColumn";
            // 
            // saleNumberColumn
            // 
            this.saleNumberColumn.FieldName = "Number";
            this.saleNumberColumn.Name = "saleNumberColumn";
            this.saleNumberColumn.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Count, "Number", "{0}")});
            this.saleNumberColumn.Visible = true;
            this.saleNumberColumn.VisibleIndex = 0;
            this.saleNumberColumn.Width = 64;
            // 
            // saleUserColumn
            // 
            this.saleUserColumn.FieldName = "UpdatedBy";
            this.saleUserColumn.Name = "saleUserColumn";
            this.saleUserColumn.Visible = true;
            this.saleUserColumn.VisibleIndex = 3;
            this.saleUserColumn.Width = 80;
            // 
            // saleDateColumn
            // 
            this.saleDateColumn.DisplayFormat.FormatString = "dd.MM.yyyy HH:mm";
            this.saleDateColumn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.saleDateColumn.FieldName = "Date";
            this.saleDateColumn.Name = "saleDateColumn";
            this.saleDateColumn.Visible = true;
            this.saleDateColumn.VisibleIndex = 4;
            this.saleDateColumn.Width = 154;
            // 
            // saleStateColumn
            // 
            this.saleStateColumn.FieldName = "ReceiptState";
            this.saleStateColumn.Name = "saleStateColumn";
            this.saleStateColumn.Visible = true;
            this.saleStateColumn.VisibleIndex = 5;
            this.saleStateColumn.Width = 114;
            // 
            // saleTypeColumn
            // 
            this.saleTypeColumn.FieldName = "SaleTypeDisplay";
            this.saleTypeColumn.Name = "saleTypeColumn";
            this.saleTypeColumn.Visible = true;
            this.saleTypeColumn.VisibleIndex = 6;
            this.saleTypeColumn.Width = 152;
            // 
            // saleItemCountColumn
            // 
            this.saleItemCountColumn.FieldName = "ItemsCount";
            this.saleItemCountColumn.Name = "saleItemCountColumn";
            this.saleItemCountColumn.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "ItemsCount", "{0:n0}")});
            this.saleItemCountColumn.Visible = true;
            this.saleItemCountColumn.VisibleIndex = 7;
            this.saleItemCountColumn.Width = 78;
            // 
            // saleCommentColumn
            // 
            this.saleCommentColumn.FieldName = "Note";
            this.saleCommentColumn.Name = "saleCommentColumn";
            this.saleCommentColumn.Visible = true;
            this.saleCommentColumn.VisibleIndex = 13;
            this.saleCommentColumn.Width = 282;
            // 
            // amountColumn
            // 
            this.amountColumn.DisplayFormat.FormatString = "{0:n2}";
            this.amountColumn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.amountColumn.FieldName = "Amount";
            this.amountColumn.Name = "amountColumn";
            this.amountColumn.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "Amount", "{0:n2}")});
            this.amountColumn.Visible = true;
            this.amountColumn.VisibleIndex = 8;
            this.amountColumn.Width = 150;
            // 
            // saleCashColumn
            // 
            this.saleCashColumn.DisplayFormat.FormatString = "{0:n2}";
            this.saleCashColumn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.saleCashColumn.FieldName = "PaymentCash";
            this.saleCashColumn.Name = "saleCashColumn";
            this.saleCashColumn.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "PaymentCash", "{0:n2}")});
            this.saleCashColumn.Visible = true;
            this.saleCashColumn.VisibleIndex = 9;
            this.saleCashColumn.Width = 163;
            // 
            // saleDiscountColumn
            // 
            this.saleDiscountColumn.DisplayFormat.FormatString = "{0:n2}";
            this.saleDiscountColumn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.saleDiscountColumn.FieldName = "Discount";
            this.saleDiscountColumn.Name = "saleDiscountColumn";
            this.saleDiscountColumn.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "Discount", "{0:n2}")});
            this.saleDiscountColumn.Visible = true;
            this.saleDiscountColumn.VisibleIndex = 11;
            this.saleDiscountColumn.Width = 118;
            // 
            // saleCustomerColumn
            // 
            this.saleCustomerColumn.FieldName = "Customer";
            this.saleCustomerColumn.Name = "saleCustomerColumn";
            this.saleCustomerColumn.Visible = true;
            this.saleCustomerColumn.VisibleIndex = 12;
            this.saleCustomerColumn.Width = 122;
            // 
            // saleCostColumn
            // 
            this.saleCostColumn.DisplayFormat.FormatString = "{0:n2}";
            this.saleCostColumn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.saleCostColumn.FieldName = "BuyAmount";
            this.saleCostColumn.Name = "saleCostColumn";
            this.saleCostColumn.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "BuyAmount", "{0:n2}")});
            this.saleCostColumn.Visible = true;
            this.saleCostColumn.VisibleIndex = 10;
            this.saleCostColumn.Width = 114;
            // 
            // saleCardColumn
            // 
            this.saleCardColumn.DisplayFormat.FormatString = "{0:n2}";
            this.saleCardColumn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.saleCardColumn.FieldName = "CardAmount";
            this.saleCardColumn.Name = "saleCardColumn";
            this.saleCardColumn.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "CardAmount", "{0:n2}")});
            this.saleCardColumn.Visible = true;
            this.saleCardColumn.VisibleIndex = 14;
            this.saleCardColumn.Width = 150;
            // 
            // saleUzcardColumn
            // 
            this.saleUzcardColumn.DisplayFormat.FormatString = "{0:n2}";
            this.saleUzcardColumn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.saleUzcardColumn.FieldName = "PaymentUzCard";
            this.saleUzcardColumn.Name = "saleUzcardColumn";
            this.saleUzcardColumn.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "PaymentUzCard", "{0:n2}")});
            this.saleUzcardColumn.Visible = true;
            this.saleUzcardColumn.VisibleIndex = 15;
            this.saleUzcardColumn.Width = 150;
            // 
            // saleHumoColumn
            // 
            this.saleHumoColumn.DisplayFormat.FormatString = "{0:n2}";
            this.saleHumoColumn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.saleHumoColumn.FieldName = "PaymentHUMO";
            this.saleHumoColumn.Name = "saleHumoColumn";
            this.saleHumoColumn.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "PaymentHUMO", "{0:n2}")});
            this.saleHumoColumn.Visible = true;
            this.saleHumoColumn.VisibleIndex = 16;
            this.saleHumoColumn.Width = 150;
            // 
            // saleClickColumn
            // 
            this.saleClickColumn.DisplayFormat.FormatString = "{0:n2}";
            this.saleClickColumn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.saleClickColumn.FieldName = "PaymentClick";
            this.saleClickColumn.Name = "saleClickColumn";
            this.saleClickColumn.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "PaymentClick", "{0:n2}")});
            this.saleClickColumn.Visible = true;
            this.saleClickColumn.VisibleIndex = 19;
            this.saleClickColumn.Width = 150;
            // 
            // salePaymeColumn
            // 
            this.salePaymeColumn.DisplayFormat.FormatString = "{0:n2}";
            this.salePaymeColumn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.salePaymeColumn.FieldName = "PaymentPayme";
            this.salePaymeColumn.Name = "salePaymeColumn";
            this.salePaymeColumn.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "PaymentPayme", "{0:n2}")});
            this.salePaymeColumn.Visible = true;
            this.salePaymeColumn.VisibleIndex = 20;
            this.salePaymeColumn.Width = 150;
            // 
            // saleUzumColumn
            // 
            this.saleUzumColumn.DisplayFormat.FormatString = "{0:n2}";
            this.saleUzumColumn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.saleUzumColumn.FieldName = "PaymentUzum";
            this.saleUzumColumn.Name = "saleUzumColumn";
            this.saleUzumColumn.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "PaymentUzum", "{0:n2}")});
            this.saleUzumColumn.Visible = true;
            this.saleUzumColumn.VisibleIndex = 21;
            this.saleUzumColumn.Width = 150;
            // 
            // saleTransferColumn
            // 
            this.saleTransferColumn.DisplayFormat.FormatString = "{0:n2}";
            this.saleTransferColumn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.saleTransferColumn.FieldName = "TransferAmount";
            this.saleTransferColumn.Name = "saleTransferColumn";
            this.saleTransferColumn.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "TransferAmount", "{0:n2}")});
            this.saleTransferColumn.Visible = true;
            this.saleTransferColumn.VisibleIndex = 18;
            this.saleTransferColumn.Width = 147;
            // 
            // saleDebtColumn
            // 
            this.saleDebtColumn.DisplayFormat.FormatString = "{0:n2}";
            this.saleDebtColumn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.saleDebtColumn.FieldName = "PaymentCredit";
            this.saleDebtColumn.Name = "saleDebtColumn";
            this.saleDebtColumn.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "PaymentCredit", "{0:n2}")});
            this.saleDebtColumn.Visible = true;
            this.saleDebtColumn.VisibleIndex = 22;
            this.saleDebtColumn.Width = 150;
            // 
            // saleBonusColumn
            // 
            this.saleBonusColumn.FieldName = "PaymentUDS";
            this.saleBonusColumn.Name = "saleBonusColumn";
            this.saleBonusColumn.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "PaymentUDS", "{0:n2}")});
            this.saleBonusColumn.Visible = true;
            this.saleBonusColumn.VisibleIndex = 24;
            this.saleBonusColumn.Width = 150;
            // 
            // saleSyncStateColumn
            // 
            this.saleSyncStateColumn.FieldName = "SyncStateDisplay";
            this.saleSyncStateColumn.Name = "saleSyncStateColumn";
            this.saleSyncStateColumn.Visible = true;
            this.saleSyncStateColumn.VisibleIndex = 26;
            // 
            // saleFiscalStateColumn
            // 
            this.saleFiscalStateColumn.FieldName = "FiscalStateDisplay";
            this.saleFiscalStateColumn.Name = "saleFiscalStateColumn";
            this.saleFiscalStateColumn.Visible = true;
            this.saleFiscalStateColumn.VisibleIndex = 1;
            this.saleFiscalStateColumn.Width = 47;
            // 
            // saleMeldevioStateColumn
            // 
            this.saleMeldevioStateColumn.FieldName = "MeldevioStateDisplay";
            this.saleMeldevioStateColumn.Name = "saleMeldevioStateColumn";
            this.saleMeldevioStateColumn.Visible = true;
            this.saleMeldevioStateColumn.VisibleIndex = 25;
            this.saleMeldevioStateColumn.Width = 142;
            // 
            // saleVatColumn
            // 
            this.saleVatColumn.DisplayFormat.FormatString = "{0:n0}";
            this.saleVatColumn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.saleVatColumn.FieldName = "VATAmount";
            this.saleVatColumn.Name = "saleVatColumn";
            this.saleVatColumn.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "VATAmount", "{0:n2}")});
            this.saleVatColumn.Visible = true;
            this.saleVatColumn.VisibleIndex = 23;
            this.saleVatColumn.Width = 135;
            // 
            // saleMarginColumn
            // 
            this.saleMarginColumn.DisplayFormat.FormatString = "{0:n0}";
            this.saleMarginColumn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.saleMarginColumn.FieldName = "MarginAmount";
            this.saleMarginColumn.Name = "saleMarginColumn";
            this.saleMarginColumn.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "MarginAmount", "{0:n2}")});
            this.saleMarginColumn.Visible = true;
            this.saleMarginColumn.VisibleIndex = 17;
            this.saleMarginColumn.Width = 156;
            // 
            // exportButton
            // 
            this.exportButton.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("exportButton.ImageOptions.Image")));
            this.exportButton.Location = new System.Drawing.Point(116, 382);
            this.exportButton.MaximumSize = new System.Drawing.Size(100, 0);
            this.exportButton.Name = "exportButton";
            this.exportButton.Size = new System.Drawing.Size(100, 24);
            this.exportButton.StyleController = this.layoutControl;
            this.exportButton.TabIndex = 11;
            this.exportButton.Text = "Экспорт";
            this.exportButton.Click += new System.EventHandler(this.OnClickExportButton);
            // 
            // printButton
            // 
            this.printButton.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("printButton.ImageOptions.Image")));
            this.printButton.Location = new System.Drawing.Point(12, 382);
            this.printButton.MaximumSize = new System.Drawing.Size(100, 0);
            this.printButton.Name = "printButton";
            this.printButton.Size = new System.Drawing.Size(100, 24);
            this.printButton.StyleController = this.layoutControl;
            this.printButton.TabIndex = 10;
            this.printButton.Text = "Печать";
            this.printButton.Click += new System.EventHandler(this.SaveSaleClick);
            // 
            // returnButton
            // 
            this.returnButton.Enabled = false;
            this.returnButton.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("returnButton.ImageOptions.Image")));
            this.returnButton.Location = new System.Drawing.Point(1110, 13);
            this.returnButton.MaximumSize = new System.Drawing.Size(120, 0);
            this.returnButton.MinimumSize = new System.Drawing.Size(120, 0);
            this.returnButton.Name = "returnButton";
            this.returnButton.Size = new System.Drawing.Size(120, 24);
            this.returnButton.StyleController = this.layoutControl;
            this.returnButton.TabIndex = 9;
            this.returnButton.Text = "Возврат";
            this.returnButton.Click += new System.EventHandler(this.OnClickReturnButton);
            // 
            // closeFiscalReceiptButton
            // 
            this.closeFiscalReceiptButton.Enabled = false;
            this.closeFiscalReceiptButton.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("closeFiscalReceiptButton.ImageOptions.Image")));
            this.closeFiscalReceiptButton.Location = new System.Drawing.Point(1234, 13);
            this.closeFiscalReceiptButton.MaximumSize = new System.Drawing.Size(120, 0);
            this.closeFiscalReceiptButton.MinimumSize = new System.Drawing.Size(120, 0);
            this.closeFiscalReceiptButton.Name = "closeFiscalReceiptButton";
            this.closeFiscalReceiptButton.Size = new System.Drawing.Size(120, 24);
            this.closeFiscalReceiptButton.StyleController = this.layoutControl;
            this.closeFiscalReceiptButton.TabIndex = 9;
            this.closeFiscalReceiptButton.Text = "Закрыть чек";
            this.closeFiscalReceiptButton.Click += new System.EventHandler(this.OnClickCloseFiscalReceipt);
            // 
            // findButton
            // 
            this.findButton.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("findButton.ImageOptions.Image")));
            this.findButton.Location = new System.Drawing.Point(812, 13);
            this.findButton.MaximumSize = new System.Drawing.Size(120, 0);
            this.findButton.MinimumSize = new System.Drawing.Size(120, 0);
            this.findButton.Name = "findButton";
            this.findButton.Size = new System.Drawing.Size(120, 24);
            this.findButton.StyleController = this.layoutControl;
            this.findButton.TabIndex = 9;
            this.findButton.Text = "Найти";
            this.findButton.Click += new System.EventHandler(this.OnClickButtonFind);
            // 
            // saleIdEdit
            // 
            this.saleIdEdit.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.mainBindingSource, "ProductName", true));
            this.saleIdEdit.Location = new System.Drawing.Point(429, 12);
            this.saleIdEdit.Name = "saleIdEdit";
            this.saleIdEdit.Size = new System.Drawing.Size(180, 26);
            this.saleIdEdit.StyleController = this.layoutControl;
            this.saleIdEdit.TabIndex = 8;
            this.saleIdEdit.KeyUp += new System.Windows.Forms.KeyEventHandler(this.SaleIdEditKeyUp);
            // 
            // endDateTime
            // 
            this.endDateTime.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.mainBindingSource, "DateTo", true));
            this.endDateTime.EditValue = null;
            this.endDateTime.Location = new System.Drawing.Point(237, 12);
            this.endDateTime.MaximumSize = new System.Drawing.Size(120, 0);
            this.endDateTime.MinimumSize = new System.Drawing.Size(120, 0);
            this.endDateTime.Name = "endDateTime";
            this.endDateTime.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.endDateTime.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.endDateTime.Size = new System.Drawing.Size(120, 26);
            this.endDateTime.StyleController = this.layoutControl;
            this.endDateTime.TabIndex = 7;
            this.endDateTime.KeyUp += new System.Windows.Forms.KeyEventHandler(this.EndDateTimeKeyUp);
            // 
            // startDateTime
            // 
            this.startDateTime.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.mainBindingSource, "DateFrom", true));
            this.startDateTime.EditValue = null;
            this.startDateTime.Location = new System.Drawing.Point(82, 12);
            this.startDateTime.MaximumSize = new System.Drawing.Size(120, 0);
            this.startDateTime.MinimumSize = new System.Drawing.Size(120, 0);
            this.startDateTime.Name = "startDateTime";
            this.startDateTime.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.startDateTime.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.startDateTime.Size = new System.Drawing.Size(120, 26);
            this.startDateTime.StyleController = this.layoutControl;
            this.startDateTime.TabIndex = 6;
            this.startDateTime.KeyUp += new System.Windows.Forms.KeyEventHandler(this.StartDateTimeKeyUp);
            // 
            // saleItemGrid
            // 
            this.saleItemGrid.DataSource = this.saleItemsBindingSource;
            this.saleItemGrid.Location = new System.Drawing.Point(12, 410);
            this.saleItemGrid.MainView = this.saleItemView;
            this.saleItemGrid.Name = "saleItemGrid";
            this.saleItemGrid.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.productLabelButtonEdit});
            this.saleItemGrid.Size = new System.Drawing.Size(1342, 316);
            this.saleItemGrid.TabIndex = 5;
            this.saleItemGrid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.saleItemView});
            // 
            // saleItemsBindingSource
            // 
            this.saleItemsBindingSource.DataMember = "SaleItems";
            this.saleItemsBindingSource.DataSource = this.mainBindingSource;
            // 
            // saleItemView
            // 
            this.saleItemView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.itemNoColumn,
            this.itemProductNameColumn,
            this.itemManufacturerColumn,
            this.itemSalePriceColumn,
            this.itemQuantityColumn,
            this.itemUnitColumn,
            this.itemSeriesColumn,
            this.itemUnitsInPackColumn,
            this.amountPosColumn,
            this.itemAmountColumn,
            this.itemSupplierColumn,
            this.itemBarcodeColumn,
            this.itemSumColumn,
            this.itemCostColumn,
            this.itemDiscountColumn,
            this.amountCashColumn,
            this.itemMarginColumn,
            this.itemExpiryDateColumn,
            this.itemMarkCodeColumn,
            this.itemVatColumn,
            this.itemUnitQuantityColumn,
            this.itemNoteColumn,
            this.productLabelColumn,
            this.saleListItemLabelCountDisplay});
            this.saleItemView.GridControl = this.saleItemGrid;
            this.saleItemView.Name = "saleItemView";
            this.saleItemView.OptionsBehavior.AllowIncrementalSearch = true;
            this.saleItemView.OptionsView.ColumnAutoWidth = false;
            this.saleItemView.OptionsView.ShowFooter = true;
            this.saleItemView.OptionsView.ShowGroupPanel = false;
            this.saleItemView.RowCellStyle += new DevExpress.XtraGrid.Views.Grid.RowCellStyleEventHandler(this.SaleItemRowStyle);
            // 
            // itemNoColumn
            // 
            this.itemNoColumn.FieldName = "No";
            this.itemNoColumn.Name = "itemNoColumn";
            this.itemNoColumn.OptionsColumn.AllowEdit = false;
            this.itemNoColumn.OptionsColumn.ReadOnly = true;
            this.itemNoColumn.Visible = true;
            this.itemNoColumn.VisibleIndex = 0;
            this.itemNoColumn.Width = 51;
            // 
            // itemProductNameColumn
            // 
            this.itemProductNameColumn.FieldName = "ProductName";
            this.itemProductNameColumn.Name = "itemProductNameColumn";
            this.itemProductNameColumn.OptionsColumn.AllowEdit = false;
            this.itemProductNameColumn.OptionsColumn.ReadOnly = true;
            this.itemProductNameColumn.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Count, "ProductName", "{0}")});
            this.itemProductNameColumn.Visible = true;
            this.itemProductNameColumn.VisibleIndex = 1;
            this.itemProductNameColumn.Width = 272;
            // 
            // itemManufacturerColumn
            // 
            this.itemManufacturerColumn.FieldName = "FactoryName";
            this.itemManufacturerColumn.Name = "itemManufacturerColumn";
            this.itemManufacturerColumn.OptionsColumn.AllowEdit = false;
            this.itemManufacturerColumn.OptionsColumn.ReadOnly = true;
            this.itemManufacturerColumn.Visible = true;
            this.itemManufacturerColumn.VisibleIndex = 2;
            this.itemManufacturerColumn.Width = 161;
            // 
            // itemSalePriceColumn
            // 
            this.itemSalePriceColumn.DisplayFormat.FormatString = "{0:#,##0.00}";
            this.itemSalePriceColumn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.itemSalePriceColumn.FieldName = "SalePrice";
            this.itemSalePriceColumn.Name = "itemSalePriceColumn";
            this.itemSalePriceColumn.OptionsColumn.AllowEdit = false;
            this.itemSalePriceColumn.OptionsColumn.ReadOnly = true;
            this.itemSalePriceColumn.Visible = true;
            this.itemSalePriceColumn.VisibleIndex = 22;
            this.itemSalePriceColumn.Width = 117;
            // 
            // itemQuantityColumn
            // 
            this.itemQuantityColumn.DisplayFormat.FormatString = "{0:#,##0.00}";
            this.itemQuantityColumn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.itemQuantityColumn.FieldName = "Quantity";
            this.itemQuantityColumn.Name = "itemQuantityColumn";
            this.itemQuantityColumn.OptionsColumn.AllowEdit = false;
            this.itemQuantityColumn.OptionsColumn.ReadOnly = true;
            this.itemQuantityColumn.Visible = true;
            this.itemQuantityColumn.VisibleIndex = 7;
            this.itemQuantityColumn.Width = 116;
            // 
            // itemUnitColumn
            // 
            this.itemUnitColumn.FieldName = "Unit";
            this.itemUnitColumn.Name = "itemUnitColumn";
            this.itemUnitColumn.OptionsColumn.AllowEdit = false;
            this.itemUnitColumn.OptionsColumn.ReadOnly = true;
            this.itemUnitColumn.Visible = true;
            this.itemUnitColumn.VisibleIndex = 9;
            this.itemUnitColumn.Width = 105;
            // 
            // itemSeriesColumn
            // 
            this.itemSeriesColumn.FieldName = "Series";
            this.itemSeriesColumn.Name = "itemSeriesColumn";
            this.itemSeriesColumn.OptionsColumn.AllowEdit = false;
            this.itemSeriesColumn.OptionsColumn.ReadOnly = true;
            this.itemSeriesColumn.Visible = true;
            this.itemSeriesColumn.VisibleIndex = 10;
            this.itemSeriesColumn.Width = 100;
            // 
            // itemUnitsInPackColumn
            // 
            this.itemUnitsInPackColumn.FieldName = "PiecesCount";
            this.itemUnitsInPackColumn.Name = "itemUnitsInPackColumn";
            this.itemUnitsInPackColumn.OptionsColumn.AllowEdit = false;
            this.itemUnitsInPackColumn.OptionsColumn.ReadOnly = true;
            this.itemUnitsInPackColumn.Visible = true;
            this.itemUnitsInPackColumn.VisibleIndex = 18;
            this.itemUnitsInPackColumn.Width = 49;
            // 
            // amountPosColumn
            // 
            this.amountPosColumn.DisplayFormat.FormatString = "{0:#,##0.00}";
            this.amountPosColumn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.amountPosColumn.FieldName = "PosAmount";
            this.amountPosColumn.Name = "amountPosColumn";
            this.amountPosColumn.OptionsColumn.AllowEdit = false;
            this.amountPosColumn.OptionsColumn.ReadOnly = true;
            this.amountPosColumn.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "PosAmount", "{0:#,##0.00}")});
            this.amountPosColumn.Visible = true;
            this.amountPosColumn.VisibleIndex = 16;
            this.amountPosColumn.Width = 138;
            // 
            // itemAmountColumn
            // 
            this.itemAmountColumn.DisplayFormat.FormatString = "{0:#,##0.00}";
            this.itemAmountColumn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.itemAmountColumn.FieldName = "TotalSoldPrice";
            this.itemAmountColumn.Name = "itemAmountColumn";
            this.itemAmountColumn.OptionsColumn.AllowEdit = false;
            this.itemAmountColumn.OptionsColumn.ReadOnly = true;
            this.itemAmountColumn.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "TotalSoldPrice", "{0:#,##0.00}")});
            this.itemAmountColumn.Visible = true;
            this.itemAmountColumn.VisibleIndex = 15;
            this.itemAmountColumn.Width = 145;
            // 
            // itemSupplierColumn
            // 
            this.itemSupplierColumn.FieldName = "SupplierName";
            this.itemSupplierColumn.Name = "itemSupplierColumn";
            this.itemSupplierColumn.OptionsColumn.AllowEdit = false;
            this.itemSupplierColumn.OptionsColumn.ReadOnly = true;
            this.itemSupplierColumn.Visible = true;
            this.itemSupplierColumn.VisibleIndex = 21;
            this.itemSupplierColumn.Width = 158;
            // 
            // itemBarcodeColumn
            // 
            this.itemBarcodeColumn.FieldName = "Barcode";
            this.itemBarcodeColumn.Name = "itemBarcodeColumn";
            this.itemBarcodeColumn.OptionsColumn.AllowEdit = false;
            this.itemBarcodeColumn.OptionsColumn.ReadOnly = true;
            this.itemBarcodeColumn.Visible = true;
            this.itemBarcodeColumn.VisibleIndex = 3;
            this.itemBarcodeColumn.Width = 113;
            // 
            // itemSumColumn
            // 
            this.itemSumColumn.DisplayFormat.FormatString = "{0:#,##0.00}";
            this.itemSumColumn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.itemSumColumn.FieldName = "TotalSalePrice";
            this.itemSumColumn.Name = "itemSumColumn";
            this.itemSumColumn.OptionsColumn.AllowEdit = false;
            this.itemSumColumn.OptionsColumn.ReadOnly = true;
            this.itemSumColumn.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "TotalSalePrice", "{0:#,##0.00}")});
            this.itemSumColumn.Visible = true;
            this.itemSumColumn.VisibleIndex = 14;
            // 
            // itemCostColumn
            // 
            this.itemCostColumn.FieldName = "TotalBuyPrice";
            this.itemCostColumn.Name = "itemCostColumn";
            this.itemCostColumn.OptionsColumn.AllowEdit = false;
            this.itemCostColumn.OptionsColumn.ReadOnly = true;
            this.itemCostColumn.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "TotalBuyPrice", "{0:#,##0.00}")});
            this.itemCostColumn.Visible = true;
            this.itemCostColumn.VisibleIndex = 12;
            this.itemCostColumn.Width = 112;
            // 
            // itemDiscountColumn
            // 
            this.itemDiscountColumn.DisplayFormat.FormatString = "{0:0.##}";
            this.itemDiscountColumn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.itemDiscountColumn.FieldName = "Discount";
            this.itemDiscountColumn.Name = "itemDiscountColumn";
            this.itemDiscountColumn.OptionsColumn.AllowEdit = false;
            this.itemDiscountColumn.OptionsColumn.ReadOnly = true;
            this.itemDiscountColumn.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "Discount", "{0:0.##}")});
            this.itemDiscountColumn.Visible = true;
            this.itemDiscountColumn.VisibleIndex = 19;
            this.itemDiscountColumn.Width = 84;
            // 
            // amountCashColumn
            // 
            this.amountCashColumn.DisplayFormat.FormatString = "{0:#,##0.00}";
            this.amountCashColumn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.amountCashColumn.FieldName = "CashAmount";
            this.amountCashColumn.Name = "amountCashColumn";
            this.amountCashColumn.OptionsColumn.AllowEdit = false;
            this.amountCashColumn.OptionsColumn.ReadOnly = true;
            this.amountCashColumn.Visible = true;
            this.amountCashColumn.VisibleIndex = 8;
            this.amountCashColumn.Width = 110;
            // 
            // itemMarginColumn
            // 
            this.itemMarginColumn.DisplayFormat.FormatString = "{0:#,##0.00}";
            this.itemMarginColumn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.itemMarginColumn.FieldName = "Margin";
            this.itemMarginColumn.Name = "itemMarginColumn";
            this.itemMarginColumn.OptionsColumn.AllowEdit = false;
            this.itemMarginColumn.OptionsColumn.ReadOnly = true;
            this.itemMarginColumn.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "Margin", "{0:#,##0.00}")});
            this.itemMarginColumn.Visible = true;
            this.itemMarginColumn.VisibleIndex = 11;
            this.itemMarginColumn.Width = 134;
            // 
            // itemExpiryDateColumn
            // 
            this.itemExpiryDateColumn.DisplayFormat.FormatString = "dd.MM.yyyy";
            this.itemExpiryDateColumn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.itemExpiryDateColumn.FieldName = "ShelfLife";
            this.itemExpiryDateColumn.Name = "itemExpiryDateColumn";
            this.itemExpiryDateColumn.OptionsColumn.AllowEdit = false;
            this.itemExpiryDateColumn.OptionsColumn.ReadOnly = true;
            this.itemExpiryDateColumn.Visible = true;
            this.itemExpiryDateColumn.VisibleIndex = 13;
            // 
            // itemMarkCodeColumn
            // 
            this.itemMarkCodeColumn.FieldName = "MarkCode";
            this.itemMarkCodeColumn.Name = "itemMarkCodeColumn";
            this.itemMarkCodeColumn.OptionsColumn.AllowEdit = false;
            this.itemMarkCodeColumn.OptionsColumn.ReadOnly = true;
            this.itemMarkCodeColumn.Visible = true;
            this.itemMarkCodeColumn.VisibleIndex = 20;
            this.itemMarkCodeColumn.Width = 126;
            // 
            // itemVatColumn
            // 
            this.itemVatColumn.DisplayFormat.FormatString = "{0:#,##0.00}";
            this.itemVatColumn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.itemVatColumn.FieldName = "VATAmount";
            this.itemVatColumn.Name = "itemVatColumn";
            this.itemVatColumn.OptionsColumn.AllowEdit = false;
            this.itemVatColumn.OptionsColumn.ReadOnly = true;
            this.itemVatColumn.Visible = true;
            this.itemVatColumn.VisibleIndex = 17;
            // 
            // itemUnitQuantityColumn
            // 
            this.itemUnitQuantityColumn.FieldName = "UnitQuantity";
            this.itemUnitQuantityColumn.Name = "itemUnitQuantityColumn";
            this.itemUnitQuantityColumn.OptionsColumn.AllowEdit = false;
            this.itemUnitQuantityColumn.OptionsColumn.ReadOnly = true;
            this.itemUnitQuantityColumn.Visible = true;
            this.itemUnitQuantityColumn.VisibleIndex = 6;
            // 
            // itemNoteColumn
            // 
            this.itemNoteColumn.FieldName = "Note";
            this.itemNoteColumn.Name = "itemNoteColumn";
            this.itemNoteColumn.OptionsColumn.AllowEdit = false;
            this.itemNoteColumn.OptionsColumn.ReadOnly = true;
            this.itemNoteColumn.Visible = true;
            this.itemNoteColumn.VisibleIndex = 23;
            // 
            // productLabelColumn
            // 
            this.productLabelColumn.Caption = "Маркировка";
            this.productLabelColumn.ColumnEdit = this.productLabelButtonEdit;
            this.productLabelColumn.Name = "productLabelColumn";
            this.productLabelColumn.Visible = true;
            this.productLabelColumn.VisibleIndex = 4;
            this.productLabelColumn.Width = 50;
            // 
            // productLabelButtonEdit
            // 
            this.productLabelButtonEdit.AutoHeight = false;
            editorButtonImageOptions1.Image = ((System.Drawing.Image)(resources.GetObject("editorButtonImageOptions1.Image")));
            this.productLabelButtonEdit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "", -1, true, true, false, editorButtonImageOptions1, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, serializableAppearanceObject2, serializableAppearanceObject3, serializableAppearanceObject4, "", null, null, DevExpress.Utils.ToolTipAnchor.Default)});
            this.productLabelButtonEdit.Name = "productLabelButtonEdit";
            this.productLabelButtonEdit.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.productLabelButtonEdit.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.OnClickCreateProductLabelButton);
            // 
            // saleListItemLabelCountDisplay
            // 
            this.saleListItemLabelCountDisplay.DisplayFormat.FormatString = "{0:0}";
            this.saleListItemLabelCountDisplay.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.saleListItemLabelCountDisplay.FieldName = "ScannedProductLabelCountDisplay";
            this.saleListItemLabelCountDisplay.Name = "saleListItemLabelCountDisplay";
            this.saleListItemLabelCountDisplay.OptionsColumn.AllowEdit = false;
            this.saleListItemLabelCountDisplay.OptionsColumn.ReadOnly = true;
            this.saleListItemLabelCountDisplay.Visible = true;
            this.saleListItemLabelCountDisplay.VisibleIndex = 5;
            this.saleListItemLabelCountDisplay.Width = 68;
            // 
            // rootGroup
            // 
            this.rootGroup.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.rootGroup.GroupBordersVisible = false;
            this.rootGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.saleItemGridItem,
            this.startDateTimeItem,
            this.endDateTimeItem,
            this.saleIdEditItem,
            this.findButtonItem,
            this.printButtonItem,
            this.exportButtonItem,
            this.bottomEmptySpaceItem,
            this.splitterItem,
            this.closeFiscalReceiptItem,
            this.saleGridItem,
            this.userLookUpEditItem,
            this.returnButtonItem,
            this.loadDeletedSalesItem,
            this.topEmptySpaceItem});
            this.rootGroup.Name = "rootGroup";
            this.rootGroup.Size = new System.Drawing.Size(1366, 738);
            this.rootGroup.TextVisible = false;
            // 
            // saleItemGridItem
            // 
            this.saleItemGridItem.Control = this.saleItemGrid;
            this.saleItemGridItem.Location = new System.Drawing.Point(0, 398);
            this.saleItemGridItem.Name = "saleItemGridItem";
            this.saleItemGridItem.Size = new System.Drawing.Size(1346, 320);
            this.saleItemGridItem.TextSize = new System.Drawing.Size(0, 0);
            this.saleItemGridItem.TextVisible = false;
            // 
            // startDateTimeItem
            // 
            this.startDateTimeItem.Control = this.startDateTime;
            this.startDateTimeItem.Location = new System.Drawing.Point(0, 0);
            this.startDateTimeItem.Name = "startDateTimeItem";
            this.startDateTimeItem.Padding = new DevExpress.XtraLayout.Utils.Padding(20, 2, 2, 2);
            this.startDateTimeItem.Size = new System.Drawing.Size(194, 30);
            this.startDateTimeItem.Text = "Период";
            this.startDateTimeItem.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.startDateTimeItem.TextSize = new System.Drawing.Size(47, 19);
            this.startDateTimeItem.TextToControlDistance = 5;
            // 
            // endDateTimeItem
            // 
            this.endDateTimeItem.Control = this.endDateTime;
            this.endDateTimeItem.Location = new System.Drawing.Point(194, 0);
            this.endDateTimeItem.Name = "endDateTimeItem";
            this.endDateTimeItem.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 2, 2, 2);
            this.endDateTimeItem.Size = new System.Drawing.Size(155, 30);
            this.endDateTimeItem.Text = "по";
            this.endDateTimeItem.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.endDateTimeItem.TextSize = new System.Drawing.Size(18, 19);
            this.endDateTimeItem.TextToControlDistance = 5;
            // 
            // saleIdEditItem
            // 
            this.saleIdEditItem.Control = this.saleIdEdit;
            this.saleIdEditItem.Location = new System.Drawing.Point(349, 0);
            this.saleIdEditItem.Name = "saleIdEditItem";
            this.saleIdEditItem.Padding = new DevExpress.XtraLayout.Utils.Padding(20, 2, 2, 2);
            this.saleIdEditItem.Size = new System.Drawing.Size(252, 30);
            this.saleIdEditItem.Text = "Поиск";
            this.saleIdEditItem.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.saleIdEditItem.TextSize = new System.Drawing.Size(45, 19);
            this.saleIdEditItem.TextToControlDistance = 5;
            // 
            // findButtonItem
            // 
            this.findButtonItem.ContentHorzAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.findButtonItem.ContentVertAlignment = DevExpress.Utils.VertAlignment.Center;
            this.findButtonItem.Control = this.findButton;
            this.findButtonItem.Location = new System.Drawing.Point(800, 0);
            this.findButtonItem.Name = "findButtonItem";
            this.findButtonItem.Size = new System.Drawing.Size(124, 30);
            this.findButtonItem.TextSize = new System.Drawing.Size(0, 0);
            this.findButtonItem.TextVisible = false;
            // 
            // printButtonItem
            // 
            this.printButtonItem.Control = this.printButton;
            this.printButtonItem.Location = new System.Drawing.Point(0, 370);
            this.printButtonItem.Name = "printButtonItem";
            this.printButtonItem.Size = new System.Drawing.Size(104, 28);
            this.printButtonItem.TextSize = new System.Drawing.Size(0, 0);
            this.printButtonItem.TextVisible = false;
            // 
            // exportButtonItem
            // 
            this.exportButtonItem.Control = this.exportButton;
            this.exportButtonItem.Location = new System.Drawing.Point(104, 370);
            this.exportButtonItem.Name = "exportButtonItem";
            this.exportButtonItem.Size = new System.Drawing.Size(104, 28);
            this.exportButtonItem.TextSize = new System.Drawing.Size(0, 0);
            this.exportButtonItem.TextVisible = false;
            // 
            // bottomEmptySpaceItem
            // 
            this.bottomEmptySpaceItem.AllowHotTrack = false;
            this.bottomEmptySpaceItem.Location = new System.Drawing.Point(208, 370);
            this.bottomEmptySpaceItem.Name = "bottomEmptySpaceItem";
            this.bottomEmptySpaceItem.Size = new System.Drawing.Size(1138, 28);
            this.bottomEmptySpaceItem.TextSize = new System.Drawing.Size(0, 0);
            // 
            // splitterItem
            // 
            this.splitterItem.AllowHotTrack = true;
            this.splitterItem.Location = new System.Drawing.Point(0, 360);
            this.splitterItem.Name = "splitterItem";
            this.splitterItem.Size = new System.Drawing.Size(1346, 10);
            // 
            // closeFiscalReceiptItem
            // 
            this.closeFiscalReceiptItem.ContentHorzAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.closeFiscalReceiptItem.ContentVertAlignment = DevExpress.Utils.VertAlignment.Center;
            this.closeFiscalReceiptItem.Control = this.closeFiscalReceiptButton;
            this.closeFiscalReceiptItem.Location = new System.Drawing.Point(1222, 0);
            this.closeFiscalReceiptItem.Name = "closeFiscalReceiptItem";
            this.closeFiscalReceiptItem.Size = new System.Drawing.Size(124, 30);
            this.closeFiscalReceiptItem.TextSize = new System.Drawing.Size(0, 0);
            this.closeFiscalReceiptItem.TextVisible = false;
            // 
            // saleGridItem
            // 
            this.saleGridItem.Control = this.saleGrid;
            this.saleGridItem.Location = new System.Drawing.Point(0, 30);
            this.saleGridItem.Name = "saleGridItem";
            this.saleGridItem.Size = new System.Drawing.Size(1346, 330);
            this.saleGridItem.TextSize = new System.Drawing.Size(0, 0);
            this.saleGridItem.TextVisible = false;
            // 
            // userLookUpEditItem
            // 
            this.userLookUpEditItem.Control = this.userLookUpEdit;
            this.userLookUpEditItem.Location = new System.Drawing.Point(601, 0);
            this.userLookUpEditItem.Name = "userLookUpEditItem";
            this.userLookUpEditItem.Padding = new DevExpress.XtraLayout.Utils.Padding(15, 2, 2, 2);
            this.userLookUpEditItem.Size = new System.Drawing.Size(199, 30);
            this.userLookUpEditItem.Text = "Пользователь";
            this.userLookUpEditItem.TextSize = new System.Drawing.Size(0, 0);
            this.userLookUpEditItem.TextVisible = false;
            // 
            // returnButtonItem
            // 
            this.returnButtonItem.ContentHorzAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.returnButtonItem.ContentVertAlignment = DevExpress.Utils.VertAlignment.Center;
            this.returnButtonItem.Control = this.returnButton;
            this.returnButtonItem.Location = new System.Drawing.Point(1098, 0);
            this.returnButtonItem.Name = "returnButtonItem";
            this.returnButtonItem.Size = new System.Drawing.Size(124, 30);
            this.returnButtonItem.TextSize = new System.Drawing.Size(0, 0);
            this.returnButtonItem.TextVisible = false;
            // 
            // loadDeletedSalesItem
            // 
            this.loadDeletedSalesItem.ContentHorzAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.loadDeletedSalesItem.ContentVertAlignment = DevExpress.Utils.VertAlignment.Center;
            this.loadDeletedSalesItem.Control = this.loadDeletedSalesCheckEdit;
            this.loadDeletedSalesItem.Location = new System.Drawing.Point(978, 0);
            this.loadDeletedSalesItem.MaxSize = new System.Drawing.Size(120, 30);
            this.loadDeletedSalesItem.MinSize = new System.Drawing.Size(120, 30);
            this.loadDeletedSalesItem.Name = "loadDeletedSalesItem";
            this.loadDeletedSalesItem.Size = new System.Drawing.Size(120, 30);
            this.loadDeletedSalesItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.loadDeletedSalesItem.TextSize = new System.Drawing.Size(0, 0);
            this.loadDeletedSalesItem.TextVisible = false;
            // 
            // topEmptySpaceItem
            // 
            this.topEmptySpaceItem.AllowHotTrack = false;
            this.topEmptySpaceItem.Location = new System.Drawing.Point(924, 0);
            this.topEmptySpaceItem.Name = "topEmptySpaceItem";
            this.topEmptySpaceItem.Size = new System.Drawing.Size(54, 30);
            this.topEmptySpaceItem.TextSize = new System.Drawing.Size(0, 0);
            // 
            // saleShiftColumn
            // 
            this.saleShiftColumn.FieldName = "ShiftNumber";
            this.saleShiftColumn.Name = "saleShiftColumn";
            this.saleShiftColumn.Visible = true;
            this.saleShiftColumn.VisibleIndex = 2;
            this.saleShiftColumn.Width = 56;
            // 
            // SaleListView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 19F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1366, 738);
            this.Controls.Add(this.layoutControl);
            this.IconOptions.Icon = ((System.Drawing.Icon)(resources.GetObject("SaleListView.IconOptions.Icon")));
            this.MaximizeBox = true;
            this.Name = "SaleListView";
            this.Text = "Продажи";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SaleListViewFormClosing);
            this.Shown += new System.EventHandler(this.FormShown);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).EndInit();
            this.layoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.loadDeletedSalesCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mainBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.userLookUpEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.usersBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.saleGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.salesBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.saleListView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.saleIdEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.endDateTime.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.endDateTime.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.startDateTime.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.startDateTime.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.saleItemGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.saleItemsBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.saleItemView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.productLabelButtonEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rootGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.saleItemGridItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.startDateTimeItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.endDateTimeItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.saleIdEditItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.findButtonItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.printButtonItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.exportButtonItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bottomEmptySpaceItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitterItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.closeFiscalReceiptItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.saleGridItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.userLookUpEditItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.returnButtonItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.loadDeletedSalesItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.topEmptySpaceItem)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
