using System;

namespace BelriRa.Views.DocumentView.SaleView {
    public partial class SaleReceiptCheckDetailView : BaseForm {
        /// <summary>
        /// The receipts to check (left), the lines still to scan (top) and the receipt's lines (bottom),
        /// the search box above and the buttons below.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.receiptViewModelBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.receiptViewModelBindingSource.DataSource = typeof(ReceiptViewModel);
            this.bViewModelBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.bViewModelBindingSource.DataSource = typeof(BelriRa.Views.SaleView.SaleDetailViewModel);
            this._itemPosition = new System.Windows.Forms.BindingSource(this.bViewModelBindingSource, "Items");
            this.searchRestControl = new DevExpress.XtraEditors.SearchControl { Dock = System.Windows.Forms.DockStyle.Top };
            this.gridControl3 = new DevExpress.XtraGrid.GridControl { Dock = System.Windows.Forms.DockStyle.Left, Width = 420, DataSource = this.receiptViewModelBindingSource, DataMember = "Items" };
            this.gridControl1 = new DevExpress.XtraGrid.GridControl { Dock = System.Windows.Forms.DockStyle.Fill, DataSource = this.bViewModelBindingSource, DataMember = "ItemsForCheck" };
            this.gridControl2 = new DevExpress.XtraGrid.GridControl { Dock = System.Windows.Forms.DockStyle.Bottom, Height = 260, DataSource = this._itemPosition };
            this.gridView3 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridView2 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridControl3.MainView = this.gridView3;
            this.gridControl1.MainView = this.gridView1;
            this.gridControl2.MainView = this.gridView2;
            DevExpress.XtraGrid.Columns.GridColumn Col(DevExpress.XtraGrid.Views.Grid.GridView view, string field, string caption)
            {
                var column = new DevExpress.XtraGrid.Columns.GridColumn { FieldName = field, Caption = caption, Visible = true };
                view.Columns.Add(column);
                return column;
            }
            Col(this.gridView3, "Number", "Номер");
            Col(this.gridView3, "Date", "Дата");
            Col(this.gridView3, "Amount", "Сумма");
            Col(this.gridView3, "ReceiptState", "Состояние");
            Col(this.gridView1, "ProductName", "Товар");
            Col(this.gridView1, "QuantityDisplay", "Количество");
            Col(this.gridView1, "Barcode", "Штрихкод");
            Col(this.gridView2, "ProductName", "Товар");
            Col(this.gridView2, "Series", "Серия");
            Col(this.gridView2, "QuantityDisplay", "Количество");
            Col(this.gridView2, "SalePrice", "Цена");
            this.colAmountWithoutDiscount = Col(this.gridView2, "TotalSalePrice", "Сумма");
            this.colDiscountPercent = Col(this.gridView2, "DiscountPercentage", "Скидка, %");
            this.colDiscountAmount = Col(this.gridView2, "DiscountAmount", "Скидка");
            this.colAmountWithDiscount = Col(this.gridView2, "TotalSoldPrice", "Сумма со скидкой");
            this.fConstructor = new DevExpress.XtraEditors.CheckEdit { Text = "Конструктор" };
            this.btnFormatChange = new DevExpress.XtraEditors.SimpleButton { Text = "Сменить формат" };
            this.btnSaveForeignApt = new DevExpress.XtraEditors.SimpleButton { Text = "Сохранить (F7)" };
            this.btnSaveCheck = new DevExpress.XtraEditors.SimpleButton { Text = "Сохранить проверку (F7)" };
            this.btnSaveCheck.Click += (s, e) => this.btnSaveChecks_ItemClick(s, null);
            // Items and groups whose visibility the code switches; they hold the buttons they show.
            this.btnSaveForeignAptItem = new DevExpress.XtraLayout.LayoutControlItem { Control = this.btnSaveForeignApt };
            this.btnSaveCheckItem = new DevExpress.XtraLayout.LayoutControlItem { Control = this.btnSaveCheck };
            this.eposCheck = new DevExpress.XtraLayout.LayoutControlItem();
            this.lqsmItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup5 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlGroup6 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.splitterItem1 = new DevExpress.XtraLayout.SplitterItem();
            this.splitterItem2 = new DevExpress.XtraLayout.SplitterItem();
            var buttons = new System.Windows.Forms.FlowLayoutPanel { Dock = System.Windows.Forms.DockStyle.Bottom, Height = 34 };
            buttons.Controls.AddRange(new System.Windows.Forms.Control[] { this.fConstructor, this.btnFormatChange, this.btnSaveForeignApt, this.btnSaveCheck });
            this.gridView1.KeyDown += this.gridView1_KeyDown;
            this.gridView1.RowCellStyle += this.gridView2_RowCellStyle1;
            this.gridView2.KeyDown += this.gridView2_KeyDown;
            this.gridView2.DoubleClick += this.gridView2_DoubleClick;
            this.gridView2.RowCellStyle += this.gridView2_RowCellStyle;
            this.gridView3.FocusedRowChanged += this._gridViewPacha_FocusedRowChanged;
            this.gridView3.RowCellStyle += this.grdvMain_RowCellStyle;
            this.gridControl1.KeyDown += this.gridControl1_KeyDown;
            this.gridControl2.KeyDown += this.gridControl2_KeyDown;
            this.gridControl3.KeyDown += this.gridControl3_KeyDown;
            this.searchRestControl.KeyDown += this.searchRestControl_KeyDown;
            this.searchRestControl.EditValueChanged += this.searchControl_EditValueChanged;
            this.Controls.Add(this.gridControl1);
            this.Controls.Add(this.gridControl2);
            this.Controls.Add(this.gridControl3);
            this.Controls.Add(buttons);
            this.Controls.Add(this.searchRestControl);
            this.ClientSize = new System.Drawing.Size(1200, 700);
            this.KeyPreview = true;
            this.Text = "Проверка чеков";
            this.FormClosing += this.SaleReceiptCheckDetailView_FormClosing;
        }

        private void OnItemBatchSelected(Guid skladItemBatchId) => AddItemBatchToSale(skladItemBatchId);
        /// <summary>
        /// Handles a refund pick by adding the batch with its quantity and code to the sale.
        /// </summary>
        private void saleRefund_ItemBatchSelected(Guid itemBatchId, decimal quantity, string code) {

            var saleItemId = _bviewModel.AddItem(itemBatchId, quantity, code);
            // The new line is made active using the id that AddItem returned, so adding must
            // happen before activating.
            _bviewModel.SetChecked(saleItemId, true);
        }
    }
}
