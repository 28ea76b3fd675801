using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using LanvoLix.Models.Documents;
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraLayout;
using System.Drawing;

namespace BelriRa.Views.Reports.SalesByUser
{
    public partial class SalesByUserListView
    {
        private IContainer components;
        private LayoutControl layoutControl1;
        private LookUpEdit userLookUpEdit;
        private GridControl grid;
        private GridView gridView1;
        private SimpleButton faq;
        private DateEdit edFromDate;
        private DateEdit edToDate;
        private LayoutControlGroup Root;
        private LayoutControlItem lcFromDate;
        private LayoutControlItem lcEndDate;
        private LayoutControlItem lcAllbutton;
        private LayoutControlItem lcFilter;
        private LayoutControlItem lcUser;
        private EmptySpaceItem emptySpaceItem1;
        private BindingSource bindingSource;
        private BindingSource filterBindingSource;
        private BindingSource userListBindingSource;
        private BindingSource usersBindingSource;
        private GridColumn usernameColumn;
        private GridColumn fullnameColumn;
        private GridColumn operationCountColumn;
        private GridColumn ordersCountColumn;
        private GridColumn discountPriceColumn;
        private GridColumn saleColumn;
        private GridColumn recordClosedColumn;
        private GridColumn recordOpenedColumn;
        private GridColumn cashRegColumn;
        private GridColumn suspendCountColumn;
        private GridColumn suspendColumn;
        private GridColumn debtColumn;
        private GridColumn allColumn;
        private GridColumn ordersSumColumn;
        private GridColumn voidCheckCountColumn;
        private SimpleSeparator simpleSeparator1;
        private SimpleButton printExcelButton;
        private LayoutControlItem excelBtn;
        private GridColumn discountCountColumn;
        private GridColumn cashlessColumn;
        private GridColumn CashlessSumColumn;
        private GridColumn taxInformationColumn;
        private GridColumn termiNalPaymentColumn;

        /// <summary>
        /// Чистите все используемые ресурсы.
        /// </summary>
        /// <param name="disposing">истинно, если управляемый ресурс должен быть удален; иначе ложно.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Код, автоматически созданный конструктором компонентов

        /// <summary>
        /// Обязательный метод для поддержки конструктора — не изменяйте
        /// содержимое данного метода при помощи редактора кода.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SalesByUserListView));
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.printExcelButton = new DevExpress.XtraEditors.SimpleButton();
            this.userLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            this.filterBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.bindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.userListBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.grid = new DevExpress.XtraGrid.GridControl();
            this.usersBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.usernameColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.fullnameColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.operationCountColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ordersCountColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.discountPriceColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.saleColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.recordClosedColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ordersSumColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.recordOpenedColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.cashRegColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.suspendCountColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.allColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.suspendColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.debtColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.voidCheckCountColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.discountCountColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.cashlessColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.faq = new DevExpress.XtraEditors.SimpleButton();
            this.edFromDate = new DevExpress.XtraEditors.DateEdit();
            this.edToDate = new DevExpress.XtraEditors.DateEdit();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lcFromDate = new DevExpress.XtraLayout.LayoutControlItem();
            this.lcEndDate = new DevExpress.XtraLayout.LayoutControlItem();
            this.lcFilter = new DevExpress.XtraLayout.LayoutControlItem();
            this.lcUser = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.simpleSeparator1 = new DevExpress.XtraLayout.SimpleSeparator();
            this.lcAllbutton = new DevExpress.XtraLayout.LayoutControlItem();
            this.excelBtn = new DevExpress.XtraLayout.LayoutControlItem();
            this.CashlessSumColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.taxInformationColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.termiNalPaymentColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.userLookUpEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.filterBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.userListBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.usersBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edFromDate.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edFromDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edToDate.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edToDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcFromDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcEndDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcFilter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcUser)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleSeparator1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcAllbutton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.excelBtn)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.printExcelButton);
            this.layoutControl1.Controls.Add(this.userLookUpEdit);
            this.layoutControl1.Controls.Add(this.grid);
            this.layoutControl1.Controls.Add(this.faq);
            this.layoutControl1.Controls.Add(this.edFromDate);
            this.layoutControl1.Controls.Add(this.edToDate);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(653, 612, 650, 329);
            this.layoutControl1.Root = this.Root;
            this.layoutControl1.Size = new System.Drawing.Size(1280, 650);
            this.layoutControl1.TabIndex = 1;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // printExcelButton
            // 
            this.printExcelButton.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("printExcelButton.ImageOptions.Image")));
            this.printExcelButton.Location = new System.Drawing.Point(1168, 12);
            this.printExcelButton.MaximumSize = new System.Drawing.Size(100, 0);
            this.printExcelButton.Name = "printExcelButton";
            this.printExcelButton.Size = new System.Drawing.Size(100, 24);
            this.printExcelButton.StyleController = this.layoutControl1;
            this.printExcelButton.TabIndex = 12;
            this.printExcelButton.Text = "Excel";
            this.printExcelButton.Click += new System.EventHandler(this.printExcelButton_Click);
            // 
            // userLookUpEdit
            // 
            this.userLookUpEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.filterBindingSource, "UserId", true));
            this.userLookUpEdit.Location = new System.Drawing.Point(436, 12);
            this.userLookUpEdit.Name = "userLookUpEdit";
            this.userLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.userLookUpEdit.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Name", "User")});
            this.userLookUpEdit.Properties.DataSource = this.userListBindingSource;
            this.userLookUpEdit.Properties.DisplayMember = "Name";
            this.userLookUpEdit.Properties.NullText = "Все";
            this.userLookUpEdit.Properties.ShowFooter = false;
            this.userLookUpEdit.Properties.ShowHeader = false;
            this.userLookUpEdit.Properties.ShowLines = false;
            this.userLookUpEdit.Properties.ValueMember = "Id";
            this.userLookUpEdit.Size = new System.Drawing.Size(315, 26);
            this.userLookUpEdit.StyleController = this.layoutControl1;
            this.userLookUpEdit.TabIndex = 13;
            // 
            // filterBindingSource
            // 
            this.filterBindingSource.DataMember = "Filter";
            this.filterBindingSource.DataSource = this.bindingSource;
            // 
            // bindingSource
            // 
            this.bindingSource.DataSource = typeof(BelriRa.Views.Reports.SalesByUser.SalesByUserViewModel);
            // 
            // userListBindingSource
            // 
            this.userListBindingSource.DataMember = "Users";
            this.userListBindingSource.DataSource = this.bindingSource;
            // 
            // grid
            // 
            this.grid.DataSource = this.usersBindingSource;
            this.grid.Location = new System.Drawing.Point(12, 43);
            this.grid.MainView = this.gridView1;
            this.grid.Name = "grid";
            this.grid.Size = new System.Drawing.Size(1256, 595);
            this.grid.TabIndex = 12;
            this.grid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            // 
            // usersBindingSource
            // 
            this.usersBindingSource.DataMember = "Items";
            this.usersBindingSource.DataSource = this.bindingSource;
            // 
            // gridView1
            // 
            this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.usernameColumn,
            this.fullnameColumn,
            this.operationCountColumn,
            this.ordersCountColumn,
            this.discountPriceColumn,
            this.saleColumn,
            this.recordClosedColumn,
            this.ordersSumColumn,
            this.recordOpenedColumn,
            this.cashRegColumn,
            this.suspendCountColumn,
            this.allColumn,
            this.suspendColumn,
            this.debtColumn,
            this.voidCheckCountColumn,
            this.discountCountColumn,
            this.cashlessColumn,
            this.CashlessSumColumn,
            this.taxInformationColumn,
            this.termiNalPaymentColumn});
            this.gridView1.GridControl = this.grid;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsBehavior.AllowIncrementalSearch = true;
            this.gridView1.OptionsBehavior.Editable = false;
            this.gridView1.OptionsBehavior.ReadOnly = true;
            this.gridView1.OptionsView.ColumnAutoWidth = false;
            this.gridView1.OptionsView.ShowFooter = true;
            this.gridView1.OptionsView.ShowGroupPanel = false;
            this.gridView1.OptionsView.ShowIndicator = false;
            this.gridView1.RowCellStyle += new DevExpress.XtraGrid.Views.Grid.RowCellStyleEventHandler(this.gridView1_RowCellStyle);
            // 
            // usernameColumn
            // 
            this.usernameColumn.DisplayFormat.FormatString = "#,##0";
            this.usernameColumn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.usernameColumn.FieldName = "UpdatedBy";
            this.usernameColumn.Name = "usernameColumn";
            this.usernameColumn.SummaryItem.DisplayFormat = "{0:#,##0}";
            this.usernameColumn.SummaryItem.FieldName = "UpdatedBy";
            this.usernameColumn.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Count;
            this.usernameColumn.Visible = true;
            this.usernameColumn.VisibleIndex = 0;
            this.usernameColumn.Width = 97;
            // 
            // fullnameColumn
            // 
            this.fullnameColumn.FieldName = "Lastname";
            this.fullnameColumn.Name = "fullnameColumn";
            this.fullnameColumn.Visible = true;
            this.fullnameColumn.VisibleIndex = 1;
            this.fullnameColumn.Width = 152;
            // 
            // operationCountColumn
            // 
            this.operationCountColumn.FieldName = "SalesCount";
            this.operationCountColumn.Name = "operationCountColumn";
            this.operationCountColumn.SummaryItem.DisplayFormat = "{0:#,##0}";
            this.operationCountColumn.SummaryItem.FieldName = "SalesCount";
            this.operationCountColumn.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            this.operationCountColumn.Visible = true;
            this.operationCountColumn.VisibleIndex = 4;
            this.operationCountColumn.Width = 78;
            // 
            // ordersCountColumn
            // 
            this.ordersCountColumn.DisplayFormat.FormatString = "#,##0.00";
            this.ordersCountColumn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.ordersCountColumn.FieldName = "RecordClosedCount";
            this.ordersCountColumn.Name = "ordersCountColumn";
            this.ordersCountColumn.SummaryItem.DisplayFormat = "{0:#,##0.00}";
            this.ordersCountColumn.SummaryItem.FieldName = "RecordClosedCount";
            this.ordersCountColumn.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            this.ordersCountColumn.Width = 150;
            // 
            // discountPriceColumn
            // 
            this.discountPriceColumn.DisplayFormat.FormatString = "#,##0.00";
            this.discountPriceColumn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.discountPriceColumn.FieldName = "RecordOpenedCount";
            this.discountPriceColumn.Name = "discountPriceColumn";
            this.discountPriceColumn.SummaryItem.DisplayFormat = "{0:#,##0.00}";
            this.discountPriceColumn.SummaryItem.FieldName = "RecordOpenedCount";
            this.discountPriceColumn.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            this.discountPriceColumn.Visible = true;
            this.discountPriceColumn.VisibleIndex = 5;
            this.discountPriceColumn.Width = 148;
            // 
            // saleColumn
            // 
            this.saleColumn.DisplayFormat.FormatString = "#,##0.00";
            this.saleColumn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.saleColumn.FieldName = "SaleCount";
            this.saleColumn.Name = "saleColumn";
            this.saleColumn.SummaryItem.DisplayFormat = "{0:#,##0.00}";
            this.saleColumn.SummaryItem.FieldName = "SaleCount";
            this.saleColumn.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            this.saleColumn.Width = 118;
            // 
            // recordClosedColumn
            // 
            this.recordClosedColumn.FieldName = "Amount";
            this.recordClosedColumn.Name = "recordClosedColumn";
            this.recordClosedColumn.Visible = true;
            this.recordClosedColumn.VisibleIndex = 2;
            this.recordClosedColumn.Width = 85;
            // 
            // ordersSumColumn
            // 
            this.ordersSumColumn.DisplayFormat.FormatString = "#,##0.00";
            this.ordersSumColumn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.ordersSumColumn.FieldName = "OrdersSum";
            this.ordersSumColumn.Name = "ordersSumColumn";
            this.ordersSumColumn.SummaryItem.DisplayFormat = "{0:#,##0.00}";
            this.ordersSumColumn.SummaryItem.FieldName = "OrdersSum";
            this.ordersSumColumn.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            this.ordersSumColumn.Visible = true;
            this.ordersSumColumn.VisibleIndex = 6;
            this.ordersSumColumn.Width = 114;
            // 
            // recordOpenedColumn
            // 
            this.recordOpenedColumn.DisplayFormat.FormatString = "#,##0.00";
            this.recordOpenedColumn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.recordOpenedColumn.FieldName = "RecordOpenedSum";
            this.recordOpenedColumn.Name = "recordOpenedColumn";
            this.recordOpenedColumn.SummaryItem.DisplayFormat = "{0:#,##0.00}";
            this.recordOpenedColumn.SummaryItem.FieldName = "RecordOpenedSum";
            this.recordOpenedColumn.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            this.recordOpenedColumn.Visible = true;
            this.recordOpenedColumn.VisibleIndex = 8;
            this.recordOpenedColumn.Width = 120;
            // 
            // cashRegColumn
            // 
            this.cashRegColumn.DisplayFormat.FormatString = "#,##0.00";
            this.cashRegColumn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.cashRegColumn.FieldName = "BiTaxCount";
            this.cashRegColumn.Name = "cashRegColumn";
            this.cashRegColumn.SummaryItem.DisplayFormat = "{0:#,##0.00}";
            this.cashRegColumn.SummaryItem.FieldName = "BiTaxCount";
            this.cashRegColumn.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            this.cashRegColumn.Visible = true;
            this.cashRegColumn.VisibleIndex = 9;
            this.cashRegColumn.Width = 120;
            // 
            // suspendCountColumn
            // 
            this.suspendCountColumn.DisplayFormat.FormatString = "#,##0.00";
            this.suspendCountColumn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.suspendCountColumn.FieldName = "SuspendCount";
            this.suspendCountColumn.Name = "suspendCountColumn";
            this.suspendCountColumn.SummaryItem.DisplayFormat = "{0:#,##0.00}";
            this.suspendCountColumn.SummaryItem.FieldName = "SuspendCount";
            this.suspendCountColumn.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            this.suspendCountColumn.Visible = true;
            this.suspendCountColumn.VisibleIndex = 10;
            this.suspendCountColumn.Width = 120;
            // 
            // allColumn
            // 
            this.allColumn.DisplayFormat.FormatString = "#,##0.00";
            this.allColumn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.allColumn.FieldName = "Return";
            this.allColumn.Name = "allColumn";
            this.allColumn.SummaryItem.DisplayFormat = "{0:#,##0.00}";
            this.allColumn.SummaryItem.FieldName = "Return";
            this.allColumn.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            this.allColumn.Visible = true;
            this.allColumn.VisibleIndex = 12;
            this.allColumn.Width = 120;
            // 
            // suspendColumn
            // 
            this.suspendColumn.DisplayFormat.FormatString = "#,##0.00";
            this.suspendColumn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.suspendColumn.FieldName = "Prepayment";
            this.suspendColumn.Name = "suspendColumn";
            this.suspendColumn.SummaryItem.DisplayFormat = "{0:#,##0.00}";
            this.suspendColumn.SummaryItem.FieldName = "Prepayment";
            this.suspendColumn.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            this.suspendColumn.Visible = true;
            this.suspendColumn.VisibleIndex = 13;
            this.suspendColumn.Width = 120;
            // 
            // debtColumn
            // 
            this.debtColumn.DisplayFormat.FormatString = "#,##0.00";
            this.debtColumn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.debtColumn.FieldName = "Discount";
            this.debtColumn.Name = "debtColumn";
            this.debtColumn.SummaryItem.DisplayFormat = "{0:#,##0.00}";
            this.debtColumn.SummaryItem.FieldName = "Discount";
            this.debtColumn.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            this.debtColumn.Visible = true;
            this.debtColumn.VisibleIndex = 14;
            this.debtColumn.Width = 120;
            // 
            // voidCheckCountColumn
            // 
            this.voidCheckCountColumn.FieldName = "Debt";
            this.voidCheckCountColumn.Name = "voidCheckCountColumn";
            this.voidCheckCountColumn.SummaryItem.DisplayFormat = "{0:#,##0}";
            this.voidCheckCountColumn.SummaryItem.FieldName = "Debt";
            this.voidCheckCountColumn.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            this.voidCheckCountColumn.Visible = true;
            this.voidCheckCountColumn.VisibleIndex = 3;
            // 
            // discountCountColumn
            // 
            this.discountCountColumn.DisplayFormat.FormatString = "#,##0.00";
            this.discountCountColumn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.discountCountColumn.FieldName = "OrderCount";
            this.discountCountColumn.Name = "discountCountColumn";
            this.discountCountColumn.Visible = true;
            this.discountCountColumn.VisibleIndex = 7;
            this.discountCountColumn.Width = 145;
            // 
            // cashlessColumn
            // 
            this.cashlessColumn.DisplayFormat.FormatString = "#,##0.00";
            this.cashlessColumn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.cashlessColumn.FieldName = "Cashless";
            this.cashlessColumn.Name = "cashlessColumn";
            this.cashlessColumn.SummaryItem.DisplayFormat = "{0:#,##0.00}";
            this.cashlessColumn.SummaryItem.FieldName = "Cashless";
            this.cashlessColumn.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            this.cashlessColumn.Visible = true;
            this.cashlessColumn.VisibleIndex = 16;
            this.cashlessColumn.Width = 120;
            // 
            // faq
            // 
            this.faq.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("faq.ImageOptions.Image")));
            this.faq.Location = new System.Drawing.Point(755, 13);
            this.faq.MaximumSize = new System.Drawing.Size(120, 0);
            this.faq.MinimumSize = new System.Drawing.Size(120, 0);
            this.faq.Name = "faq";
            this.faq.Size = new System.Drawing.Size(120, 24);
            this.faq.StyleController = this.layoutControl1;
            this.faq.TabIndex = 9;
            this.faq.Text = "Загрузить";
            this.faq.Click += new System.EventHandler(this.faq_Click);
            // 
            // edFromDate
            // 
            this.edFromDate.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.filterBindingSource, "DateFrom", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.edFromDate.EditValue = null;
            this.edFromDate.Location = new System.Drawing.Point(237, 12);
            this.edFromDate.MaximumSize = new System.Drawing.Size(120, 0);
            this.edFromDate.MinimumSize = new System.Drawing.Size(120, 0);
            this.edFromDate.Name = "edFromDate";
            this.edFromDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.edFromDate.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.edFromDate.Size = new System.Drawing.Size(120, 26);
            this.edFromDate.StyleController = this.layoutControl1;
            this.edFromDate.TabIndex = 7;
            // 
            // edToDate
            // 
            this.edToDate.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.filterBindingSource, "DateTill", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.edToDate.EditValue = null;
            this.edToDate.Location = new System.Drawing.Point(82, 12);
            this.edToDate.MaximumSize = new System.Drawing.Size(120, 0);
            this.edToDate.MinimumSize = new System.Drawing.Size(120, 0);
            this.edToDate.Name = "edToDate";
            this.edToDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.edToDate.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.edToDate.Size = new System.Drawing.Size(120, 26);
            this.edToDate.StyleController = this.layoutControl1;
            this.edToDate.TabIndex = 6;
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lcFromDate,
            this.lcEndDate,
            this.lcFilter,
            this.lcUser,
            this.emptySpaceItem1,
            this.simpleSeparator1,
            this.lcAllbutton,
            this.excelBtn});
            this.Root.Name = "Root";
            this.Root.Size = new System.Drawing.Size(1280, 650);
            this.Root.TextVisible = false;
            // 
            // lcFromDate
            // 
            this.lcFromDate.Control = this.edFromDate;
            this.lcFromDate.Location = new System.Drawing.Point(0, 0);
            this.lcFromDate.Name = "lcFromDate";
            this.lcFromDate.Padding = new DevExpress.XtraLayout.Utils.Padding(20, 2, 2, 2);
            this.lcFromDate.Size = new System.Drawing.Size(194, 30);
            this.lcFromDate.Text = "От даты";
            this.lcFromDate.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.lcFromDate.TextSize = new System.Drawing.Size(47, 19);
            this.lcFromDate.TextToControlDistance = 5;
            // 
            // lcEndDate
            // 
            this.lcEndDate.Control = this.edToDate;
            this.lcEndDate.Location = new System.Drawing.Point(194, 0);
            this.lcEndDate.Name = "lcEndDate";
            this.lcEndDate.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 2, 2, 2);
            this.lcEndDate.Size = new System.Drawing.Size(155, 30);
            this.lcEndDate.Text = "До даты";
            this.lcEndDate.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.lcEndDate.TextSize = new System.Drawing.Size(18, 19);
            this.lcEndDate.TextToControlDistance = 5;
            // 
            // lcFilter
            // 
            this.lcFilter.Control = this.grid;
            this.lcFilter.Location = new System.Drawing.Point(0, 31);
            this.lcFilter.Name = "lcFilter";
            this.lcFilter.Size = new System.Drawing.Size(1260, 599);
            this.lcFilter.TextSize = new System.Drawing.Size(0, 0);
            this.lcFilter.TextVisible = false;
            // 
            // lcUser
            // 
            this.lcUser.Control = this.userLookUpEdit;
            this.lcUser.Location = new System.Drawing.Point(349, 0);
            this.lcUser.MaxSize = new System.Drawing.Size(394, 30);
            this.lcUser.MinSize = new System.Drawing.Size(394, 30);
            this.lcUser.Name = "lcUser";
            this.lcUser.Padding = new DevExpress.XtraLayout.Utils.Padding(15, 2, 2, 2);
            this.lcUser.Size = new System.Drawing.Size(394, 30);
            this.lcUser.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lcUser.Text = "Кассир";
            this.lcUser.TextSize = new System.Drawing.Size(50, 19);
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.Location = new System.Drawing.Point(867, 0);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(289, 30);
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // simpleSeparator1
            // 
            this.simpleSeparator1.AllowHotTrack = false;
            this.simpleSeparator1.Location = new System.Drawing.Point(0, 30);
            this.simpleSeparator1.Name = "simpleSeparator1";
            this.simpleSeparator1.Size = new System.Drawing.Size(1260, 1);
            // 
            // lcAllbutton
            // 
            this.lcAllbutton.ContentHorzAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lcAllbutton.ContentVertAlignment = DevExpress.Utils.VertAlignment.Center;
            this.lcAllbutton.Control = this.faq;
            this.lcAllbutton.Location = new System.Drawing.Point(743, 0);
            this.lcAllbutton.Name = "lcAllbutton";
            this.lcAllbutton.Size = new System.Drawing.Size(124, 30);
            this.lcAllbutton.TextSize = new System.Drawing.Size(0, 0);
            this.lcAllbutton.TextVisible = false;
            // 
            // excelBtn
            // 
            this.excelBtn.Control = this.printExcelButton;
            this.excelBtn.Location = new System.Drawing.Point(1156, 0);
            this.excelBtn.Name = "excelBtn";
            this.excelBtn.Size = new System.Drawing.Size(104, 30);
            this.excelBtn.TextSize = new System.Drawing.Size(0, 0);
            this.excelBtn.TextVisible = false;
            // 
            // CashlessSumColumn
            // 
            this.CashlessSumColumn.DisplayFormat.FormatString = "#,##0.00";
            this.CashlessSumColumn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.CashlessSumColumn.FieldName = "CashlessSum";
            this.CashlessSumColumn.Name = "CashlessSumColumn";
            this.CashlessSumColumn.SummaryItem.DisplayFormat = "{0:#,##0.00}";
            this.CashlessSumColumn.SummaryItem.FieldName = "CashlessSum";
            this.CashlessSumColumn.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            this.CashlessSumColumn.Visible = true;
            this.CashlessSumColumn.VisibleIndex = 11;
            this.CashlessSumColumn.Width = 131;
            // 
            // taxInformationColumn
            // 
            this.taxInformationColumn.DisplayFormat.FormatString = "#,##0.00";
            this.taxInformationColumn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.taxInformationColumn.FieldName = "TaxInformation";
            this.taxInformationColumn.Name = "taxInformationColumn";
            this.taxInformationColumn.SummaryItem.DisplayFormat = "{0:#,##0.00}";
            this.taxInformationColumn.SummaryItem.FieldName = "TaxInformation";
            this.taxInformationColumn.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            this.taxInformationColumn.Visible = true;
            this.taxInformationColumn.VisibleIndex = 15;
            // 
            // termiNalPaymentColumn
            // 
            this.termiNalPaymentColumn.DisplayFormat.FormatString = "#,##0.00";
            this.termiNalPaymentColumn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.termiNalPaymentColumn.FieldName = "TerminalPayment";
            this.termiNalPaymentColumn.Name = "termiNalPaymentColumn";
            this.termiNalPaymentColumn.SummaryItem.DisplayFormat = "{0:#,##0.00}";
            this.termiNalPaymentColumn.SummaryItem.FieldName = "TerminalPayment";
            this.termiNalPaymentColumn.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            this.termiNalPaymentColumn.Visible = true;
            this.termiNalPaymentColumn.VisibleIndex = 17;
            this.termiNalPaymentColumn.Width = 117;
            // 
            // SalesByUserListView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 19F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1280, 650);
            this.Controls.Add(this.layoutControl1);
            this.IconOptions.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.IconOptions.Icon")));
            this.Name = "checksControl";
            this.Text = "Отчёт кассиров";
            this.Shown += new System.EventHandler(this.SalesByUserListView_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.userLookUpEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.filterBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.userListBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.usersBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edFromDate.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edFromDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edToDate.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edToDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcFromDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcEndDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcFilter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcUser)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleSeparator1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcAllbutton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.excelBtn)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
