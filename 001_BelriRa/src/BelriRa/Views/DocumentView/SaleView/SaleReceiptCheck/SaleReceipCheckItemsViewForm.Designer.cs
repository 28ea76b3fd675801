namespace BelriRa.Views.DocumentView.SaleView.SaleReceiptCheck
{
    partial class SaleReceipCheckItemsViewForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SaleReceipCheckItemsViewForm));
            this.saleItemModelBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.checkItemGridControl = new DevExpress.XtraGrid.GridControl();
            this.checkItemGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.idGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.nameGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.barcodeGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.quantityGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.vatDescriptionUzGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.vatDescriptionUzLatGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.vatDescriptionUzCrlGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.vatDescriptionRuGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.vatGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.priceUzsGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.quantityPriceGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.salePriceAmountGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.vatAmountGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.deliveredCodeGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.deliveredGtinGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.totalAmountGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.labelIdGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.labelCodeGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.packageCodeGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.packageTitleGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.saleItemModelBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkItemGridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkItemGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // saleItemModelBindingSource
            // 
            this.saleItemModelBindingSource.DataSource = typeof(BelriRa.Views.SaleView.SaleItemModel);
            // 
            // checkItemGridControl
            // 
            this.checkItemGridControl.DataSource = this.saleItemModelBindingSource;
            this.checkItemGridControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.checkItemGridControl.Location = new System.Drawing.Point(0, 0);
            this.checkItemGridControl.MainView = this.checkItemGridView;
            this.checkItemGridControl.Name = "checkItemGridControl";
            this.checkItemGridControl.Size = new System.Drawing.Size(1255, 670);
            this.checkItemGridControl.TabIndex = 0;
            this.checkItemGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.checkItemGridView});
            // 
            // checkItemGridView
            // 
            this.checkItemGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.idGridColumn,
            this.nameGridColumn,
            this.barcodeGridColumn,
            this.quantityGridColumn,
            this.vatDescriptionUzGridColumn,
            this.vatDescriptionUzLatGridColumn,
            this.vatDescriptionUzCrlGridColumn,
            this.vatDescriptionRuGridColumn,
            this.vatGridColumn,
            this.priceUzsGridColumn,
            this.quantityPriceGridColumn,
            this.salePriceAmountGridColumn,
            this.vatAmountGridColumn,
            this.deliveredCodeGridColumn,
            this.deliveredGtinGridColumn,
            this.totalAmountGridColumn,
            this.labelIdGridColumn,
            this.labelCodeGridColumn,
            this.packageCodeGridColumn,
            this.packageTitleGridColumn});
            this.checkItemGridView.DetailHeight = 512;
            this.checkItemGridView.GridControl = this.checkItemGridControl;
            this.checkItemGridView.Name = "checkItemGridView";
            this.checkItemGridView.OptionsBehavior.AllowIncrementalSearch = true;
            this.checkItemGridView.OptionsBehavior.Editable = false;
            this.checkItemGridView.OptionsBehavior.ReadOnly = true;
            this.checkItemGridView.OptionsView.ColumnAutoWidth = false;
            this.checkItemGridView.OptionsView.ShowFooter = true;
            this.checkItemGridView.OptionsView.ShowGroupPanel = false;
            this.checkItemGridView.OptionsView.ShowIndicator = false;
            // 
            // idGridColumn
            // 
            this.idGridColumn.FieldName = "Id";
            this.idGridColumn.Name = "idGridColumn";
            this.idGridColumn.Visible = true;
            this.idGridColumn.VisibleIndex = 0;
            this.idGridColumn.Width = 43;
            // 
            // nameGridColumn
            // 
            this.nameGridColumn.AppearanceCell.Options.UseTextOptions = true;
            this.nameGridColumn.AppearanceCell.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.nameGridColumn.FieldName = "Name";
            this.nameGridColumn.Name = "nameGridColumn";
            this.nameGridColumn.OptionsColumn.AllowShowHide = false;
            this.nameGridColumn.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Count, "Name", "{0} позиция")});
            this.nameGridColumn.Visible = true;
            this.nameGridColumn.VisibleIndex = 1;
            this.nameGridColumn.Width = 412;
            // 
            // barcodeGridColumn
            // 
            this.barcodeGridColumn.FieldName = "Barcode";
            this.barcodeGridColumn.Name = "barcodeGridColumn";
            this.barcodeGridColumn.OptionsColumn.AllowShowHide = false;
            this.barcodeGridColumn.Visible = true;
            this.barcodeGridColumn.VisibleIndex = 13;
            this.barcodeGridColumn.Width = 165;
            // 
            // quantityGridColumn
            // 
            this.quantityGridColumn.DisplayFormat.FormatString = "n3";
            this.quantityGridColumn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.quantityGridColumn.FieldName = "Quantity";
            this.quantityGridColumn.Name = "quantityGridColumn";
            this.quantityGridColumn.OptionsColumn.AllowShowHide = false;
            this.quantityGridColumn.Width = 86;
            // 
            // vatDescriptionUzGridColumn
            // 
            this.vatDescriptionUzGridColumn.DisplayFormat.FormatString = "n2";
            this.vatDescriptionUzGridColumn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.vatDescriptionUzGridColumn.FieldName = "VatDescriptionUz";
            this.vatDescriptionUzGridColumn.Name = "vatDescriptionUzGridColumn";
            this.vatDescriptionUzGridColumn.OptionsColumn.AllowShowHide = false;
            this.vatDescriptionUzGridColumn.Visible = true;
            this.vatDescriptionUzGridColumn.VisibleIndex = 2;
            this.vatDescriptionUzGridColumn.Width = 111;
            // 
            // vatDescriptionUzLatGridColumn
            // 
            this.vatDescriptionUzLatGridColumn.FieldName = "VatDescriptionUzLat";
            this.vatDescriptionUzLatGridColumn.Name = "vatDescriptionUzLatGridColumn";
            this.vatDescriptionUzLatGridColumn.Width = 120;
            // 
            // vatDescriptionUzCrlGridColumn
            // 
            this.vatDescriptionUzCrlGridColumn.FieldName = "VatDescriptionUzCrl";
            this.vatDescriptionUzCrlGridColumn.Name = "vatDescriptionUzCrlGridColumn";
            this.vatDescriptionUzCrlGridColumn.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Max, "VatDescriptionUzCrl", "{0:n2}")});
            this.vatDescriptionUzCrlGridColumn.Visible = true;
            this.vatDescriptionUzCrlGridColumn.VisibleIndex = 4;
            this.vatDescriptionUzCrlGridColumn.Width = 98;
            // 
            // vatDescriptionRuGridColumn
            // 
            this.vatDescriptionRuGridColumn.DisplayFormat.FormatString = "n2";
            this.vatDescriptionRuGridColumn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.vatDescriptionRuGridColumn.FieldName = "VatDescriptionRu";
            this.vatDescriptionRuGridColumn.Name = "vatDescriptionRuGridColumn";
            this.vatDescriptionRuGridColumn.Visible = true;
            this.vatDescriptionRuGridColumn.VisibleIndex = 10;
            this.vatDescriptionRuGridColumn.Width = 57;
            // 
            // vatGridColumn
            // 
            this.vatGridColumn.DisplayFormat.FormatString = "n2";
            this.vatGridColumn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.vatGridColumn.FieldName = "PriceUzs";
            this.vatGridColumn.Name = "vatGridColumn";
            // 
            // priceUzsGridColumn
            // 
            this.priceUzsGridColumn.DisplayFormat.FormatString = "n2";
            this.priceUzsGridColumn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.priceUzsGridColumn.FieldName = "Vat";
            this.priceUzsGridColumn.Name = "priceUzsGridColumn";
            this.priceUzsGridColumn.OptionsColumn.AllowShowHide = false;
            this.priceUzsGridColumn.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "Vat", "{0:n2}")});
            this.priceUzsGridColumn.Visible = true;
            this.priceUzsGridColumn.VisibleIndex = 6;
            this.priceUzsGridColumn.Width = 123;
            // 
            // quantityPriceGridColumn
            // 
            this.quantityPriceGridColumn.FieldName = "VatPercentage";
            this.quantityPriceGridColumn.Name = "quantityPriceGridColumn";
            this.quantityPriceGridColumn.OptionsColumn.AllowShowHide = false;
            this.quantityPriceGridColumn.Visible = true;
            this.quantityPriceGridColumn.VisibleIndex = 3;
            this.quantityPriceGridColumn.Width = 85;
            // 
            // salePriceAmountGridColumn
            // 
            this.salePriceAmountGridColumn.FieldName = "VatSum";
            this.salePriceAmountGridColumn.Name = "salePriceAmountGridColumn";
            this.salePriceAmountGridColumn.Visible = true;
            this.salePriceAmountGridColumn.VisibleIndex = 11;
            this.salePriceAmountGridColumn.Width = 132;
            // 
            // vatAmountGridColumn
            // 
            this.vatAmountGridColumn.FieldName = "ProductTitle";
            this.vatAmountGridColumn.Name = "vatAmountGridColumn";
            this.vatAmountGridColumn.Visible = true;
            this.vatAmountGridColumn.VisibleIndex = 5;
            this.vatAmountGridColumn.Width = 287;
            // 
            // deliveredCodeGridColumn
            // 
            this.deliveredCodeGridColumn.FieldName = "VatSum";
            this.deliveredCodeGridColumn.Name = "deliveredCodeGridColumn";
            this.deliveredCodeGridColumn.Visible = true;
            this.deliveredCodeGridColumn.VisibleIndex = 14;
            // 
            // deliveredGtinGridColumn
            // 
            this.deliveredGtinGridColumn.FieldName = "TotalVatSum";
            this.deliveredGtinGridColumn.Name = "deliveredGtinGridColumn";
            this.deliveredGtinGridColumn.Visible = true;
            this.deliveredGtinGridColumn.VisibleIndex = 12;
            this.deliveredGtinGridColumn.Width = 114;
            // 
            // totalAmountGridColumn
            // 
            this.totalAmountGridColumn.DisplayFormat.FormatString = "{0:n2}";
            this.totalAmountGridColumn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.totalAmountGridColumn.FieldName = "TotalAmount";
            this.totalAmountGridColumn.Name = "totalAmountGridColumn";
            this.totalAmountGridColumn.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "TotalAmount", "{0:n2}")});
            this.totalAmountGridColumn.Visible = true;
            this.totalAmountGridColumn.VisibleIndex = 9;
            this.totalAmountGridColumn.Width = 123;
            // 
            // labelIdGridColumn
            // 
            this.labelIdGridColumn.DisplayFormat.FormatString = "n2";
            this.labelIdGridColumn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.labelIdGridColumn.FieldName = "SalePriceAmount";
            this.labelIdGridColumn.Name = "labelIdGridColumn";
            this.labelIdGridColumn.Width = 103;
            // 
            // labelCodeGridColumn
            // 
            this.labelCodeGridColumn.DisplayFormat.FormatString = "n2";
            this.labelCodeGridColumn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.labelCodeGridColumn.FieldName = "Price";
            this.labelCodeGridColumn.Name = "labelCodeGridColumn";
            this.labelCodeGridColumn.Visible = true;
            this.labelCodeGridColumn.VisibleIndex = 7;
            this.labelCodeGridColumn.Width = 100;
            // 
            // packageCodeGridColumn
            // 
            this.packageCodeGridColumn.DisplayFormat.FormatString = "n2";
            this.packageCodeGridColumn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.packageCodeGridColumn.FieldName = "QuantityPrice";
            this.packageCodeGridColumn.Name = "packageCodeGridColumn";
            this.packageCodeGridColumn.Visible = true;
            this.packageCodeGridColumn.VisibleIndex = 8;
            this.packageCodeGridColumn.Width = 116;
            // 
            // packageTitleGridColumn
            // 
            this.packageTitleGridColumn.DisplayFormat.FormatString = "n2";
            this.packageTitleGridColumn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.packageTitleGridColumn.FieldName = "QuantityPrice";
            this.packageTitleGridColumn.Name = "packageTitleGridColumn";
            // 
            // SaleReceipCheckItemsViewForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 19F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1255, 670);
            this.Controls.Add(this.checkItemGridControl);
            this.IconOptions.Icon = ((System.Drawing.Icon)(resources.GetObject("resource.Icon")));
            this.KeyPreview = true;
            this.Name = "SaleReceipCheckItemsViewForm";
            this.Text = "Продажа";
            this.Shown += new System.EventHandler(this.SaleReceipCheckItemsViewForm_Shown);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.SaleReceipCheckItemsViewForm_KeyUp);
            ((System.ComponentModel.ISupportInitialize)(this.saleItemModelBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkItemGridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkItemGridView)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private CheckItemGridRowStyleManager checkInGridRowStyleManager;
        private System.Windows.Forms.BindingSource saleItemModelBindingSource;
        private DevExpress.XtraGrid.GridControl checkItemGridControl;
        private DevExpress.XtraGrid.Views.Grid.GridView checkItemGridView;
        private DevExpress.XtraGrid.Columns.GridColumn idGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn nameGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn barcodeGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn quantityGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn vatDescriptionUzGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn vatDescriptionUzLatGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn vatDescriptionUzCrlGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn vatDescriptionRuGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn vatGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn priceUzsGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn quantityPriceGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn salePriceAmountGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn vatAmountGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn deliveredCodeGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn deliveredGtinGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn totalAmountGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn labelIdGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn labelCodeGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn packageCodeGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn packageTitleGridColumn;
    }
}
