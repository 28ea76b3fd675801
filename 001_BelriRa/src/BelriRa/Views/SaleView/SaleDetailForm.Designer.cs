using System;
using System.Windows.Forms;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraBars;
using BelriRa.Helpers;

namespace BelriRa.Views.SaleView
{

    public partial class SaleDetailForm : BaseForm, IPaymentSupportForm
    {
        /// <summary>
        /// Builds the sale screen; the three grids bind through saleDetailViewModelBindingSource,
        /// so their lists must exist on SaleDetailViewModel.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new global::System.ComponentModel.Container();
            global::DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions1 = new global::DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            global::System.ComponentModel.ComponentResourceManager resources = new global::System.ComponentModel.ComponentResourceManager(typeof(global::BelriRa.Views.SaleView.SaleDetailForm));
            global::DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new global::DevExpress.Utils.SerializableAppearanceObject();
            global::DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new global::DevExpress.Utils.SerializableAppearanceObject();
            global::DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject3 = new global::DevExpress.Utils.SerializableAppearanceObject();
            global::DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject4 = new global::DevExpress.Utils.SerializableAppearanceObject();
            this.saleDetailViewModelBindingSource = new global::System.Windows.Forms.BindingSource(this.components);
            this.gridControlSaleDetail = new global::DevExpress.XtraGrid.GridControl();
            this.itemsBindingSource = new global::System.Windows.Forms.BindingSource(this.components);
            this.gridView1 = new global::DevExpress.XtraGrid.Views.Grid.GridView();
            this.colDelete = new global::DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemButtonEditDelete = new global::DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.colRowNumber = new global::DevExpress.XtraGrid.Columns.GridColumn();
            this.colNomenclatureName = new global::DevExpress.XtraGrid.Columns.GridColumn();
            this.colOstatokQty = new global::DevExpress.XtraGrid.Columns.GridColumn();
            this.colFirstQty = new global::DevExpress.XtraGrid.Columns.GridColumn();
            this.colOriginalPrice = new global::DevExpress.XtraGrid.Columns.GridColumn();
            this.colSku = new global::DevExpress.XtraGrid.Columns.GridColumn();
            this.colQty = new global::DevExpress.XtraGrid.Columns.GridColumn();
            this.colTotalPrice = new global::DevExpress.XtraGrid.Columns.GridColumn();
            this.colPriceNds = new global::DevExpress.XtraGrid.Columns.GridColumn();
            this.colNdsAmount = new global::DevExpress.XtraGrid.Columns.GridColumn();
            this.colDiscountAmount = new global::DevExpress.XtraGrid.Columns.GridColumn();
            this.colTimerMargin = new global::DevExpress.XtraGrid.Columns.GridColumn();
            this.colBcinfo = new global::DevExpress.XtraGrid.Columns.GridColumn();
            this.colRowMargin = new global::DevExpress.XtraGrid.Columns.GridColumn();
            this.colManufacturerName = new global::DevExpress.XtraGrid.Columns.GridColumn();
            this.colPaymentSum = new global::DevExpress.XtraGrid.Columns.GridColumn();
            this.colTotalSum = new global::DevExpress.XtraGrid.Columns.GridColumn();
            this.colTotalPriceWithMargin = new global::DevExpress.XtraGrid.Columns.GridColumn();
            this.colPriceWithMargin = new global::DevExpress.XtraGrid.Columns.GridColumn();
            this.colPriceNoNds = new global::DevExpress.XtraGrid.Columns.GridColumn();
            this.colCountInProduct = new global::DevExpress.XtraGrid.Columns.GridColumn();
            this.colIsDelete = new global::DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemCheckEditIsDelete = new global::DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.panelControlMain = new global::DevExpress.XtraEditors.PanelControl();
            this.layoutControl2 = new global::DevExpress.XtraLayout.LayoutControl();
            this.simpleButtonSave = new global::DevExpress.XtraEditors.SimpleButton();
            this.checkEditIdentification = new global::DevExpress.XtraEditors.CheckEdit();
            this.barManager = new global::DevExpress.XtraBars.BarManager(this.components);
            this.barTools = new global::DevExpress.XtraBars.Bar();
            this.barButtonPrint = new global::DevExpress.XtraBars.BarLargeButtonItem();
            this.barButtonSave = new global::DevExpress.XtraBars.BarLargeButtonItem();
            this.barButtonUpdateBarcode = new global::DevExpress.XtraBars.BarLargeButtonItem();
            this.barButtonConfirmSale = new global::DevExpress.XtraBars.BarLargeButtonItem();
            this.barButtonFask = new global::DevExpress.XtraBars.BarLargeButtonItem();
            this.barButtonFiscalCheck = new global::DevExpress.XtraBars.BarLargeButtonItem();
            this.barLinkContainerEFaktura = new global::DevExpress.XtraBars.BarLinkContainerItem();
            this.barButtonNdsParameter = new global::DevExpress.XtraBars.BarLargeButtonItem();
            this.barButtonTukhan = new global::DevExpress.XtraBars.BarLargeButtonItem();
            this.barButtonAbout = new global::DevExpress.XtraBars.BarLargeButtonItem();
            this.barButtonTest = new global::DevExpress.XtraBars.BarLargeButtonItem();
            this.barButtonTestPrint = new global::DevExpress.XtraBars.BarLargeButtonItem();
            this.barButtonChangeCashier = new global::DevExpress.XtraBars.BarLargeButtonItem();
            this.barButtonLogin = new global::DevExpress.XtraBars.BarLargeButtonItem();
            this.barDockControlTop = new global::DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new global::DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new global::DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new global::DevExpress.XtraBars.BarDockControl();
            this.barButtonUpdateReserves = new global::DevExpress.XtraBars.BarButtonItem();
            this.barButtonRemains = new global::DevExpress.XtraBars.BarButtonItem();
            this.barButtonEmpty = new global::DevExpress.XtraBars.BarLargeButtonItem();
            this.radioGroupMode = new global::DevExpress.XtraEditors.RadioGroup();
            this.gridControlSalers = new global::DevExpress.XtraGrid.GridControl();
            this.listSalerBindingSource = new global::System.Windows.Forms.BindingSource(this.components);
            this.gridViewSalers = new global::DevExpress.XtraGrid.Views.Grid.GridView();
            this.colSalerRowNumber = new global::DevExpress.XtraGrid.Columns.GridColumn();
            this.colSalerTabsNumber = new global::DevExpress.XtraGrid.Columns.GridColumn();
            this.colSalerCreateDateTime = new global::DevExpress.XtraGrid.Columns.GridColumn();
            this.colSalerTotalSumWithMargin = new global::DevExpress.XtraGrid.Columns.GridColumn();
            this.colSalerTotalSummaWithoutNds = new global::DevExpress.XtraGrid.Columns.GridColumn();
            this.colSalerNdsTotalSum = new global::DevExpress.XtraGrid.Columns.GridColumn();
            this.colSalerNdsPercent = new global::DevExpress.XtraGrid.Columns.GridColumn();
            this.colSalerSaleResult = new global::DevExpress.XtraGrid.Columns.GridColumn();
            this.colSalerIsReturn = new global::DevExpress.XtraGrid.Columns.GridColumn();
            this.colSalerQtyPosition = new global::DevExpress.XtraGrid.Columns.GridColumn();
            this.colSalerSaleId = new global::DevExpress.XtraGrid.Columns.GridColumn();
            this.colSalerConsultantUID = new global::DevExpress.XtraGrid.Columns.GridColumn();
            this.colSalerConsultantName = new global::DevExpress.XtraGrid.Columns.GridColumn();
            this.colSalerQtyShopPosition = new global::DevExpress.XtraGrid.Columns.GridColumn();
            this.colSalerQtyShopping = new global::DevExpress.XtraGrid.Columns.GridColumn();
            this.colSalerQty = new global::DevExpress.XtraGrid.Columns.GridColumn();
            this.colSalerServerTime = new global::DevExpress.XtraGrid.Columns.GridColumn();
            this.colSalerTotalMargin = new global::DevExpress.XtraGrid.Columns.GridColumn();
            this.colSalerCreateUser = new global::DevExpress.XtraGrid.Columns.GridColumn();
            this.colSalerClientName = new global::DevExpress.XtraGrid.Columns.GridColumn();
            this.colSalerNdsAmount = new global::DevExpress.XtraGrid.Columns.GridColumn();
            this.colSalerTotalSumm = new global::DevExpress.XtraGrid.Columns.GridColumn();
            this.colSalerDiscountId = new global::DevExpress.XtraGrid.Columns.GridColumn();
            this.colSalerTotalMarginPersent = new global::DevExpress.XtraGrid.Columns.GridColumn();
            this.colSalerDiscountName = new global::DevExpress.XtraGrid.Columns.GridColumn();
            this.colSalerSmsSetting = new global::DevExpress.XtraGrid.Columns.GridColumn();
            this.colSalerShopping = new global::DevExpress.XtraGrid.Columns.GridColumn();
            this.colSalerQtys = new global::DevExpress.XtraGrid.Columns.GridColumn();
            this.gridControlPayments = new global::DevExpress.XtraGrid.GridControl();
            this.listSalePaymentBindingSource = new global::System.Windows.Forms.BindingSource(this.components);
            this.gridViewPayments = new global::DevExpress.XtraGrid.Views.Grid.GridView();
            this.colPaymentNomenclatureName = new global::DevExpress.XtraGrid.Columns.GridColumn();
            this.colPaymentOstatokQty = new global::DevExpress.XtraGrid.Columns.GridColumn();
            this.colPaymentFirstQty = new global::DevExpress.XtraGrid.Columns.GridColumn();
            this.colPaymentTotalSum = new global::DevExpress.XtraGrid.Columns.GridColumn();
            this.colPaymentSku = new global::DevExpress.XtraGrid.Columns.GridColumn();
            this.colPaymentQty = new global::DevExpress.XtraGrid.Columns.GridColumn();
            this.colPaymentRowTotalSum = new global::DevExpress.XtraGrid.Columns.GridColumn();
            this.colPaymentTransferStr = new global::DevExpress.XtraGrid.Columns.GridColumn();
            this.colPaymentCardNumber = new global::DevExpress.XtraGrid.Columns.GridColumn();
            this.colPaymentAcquiringCommission = new global::DevExpress.XtraGrid.Columns.GridColumn();
            this.colPaymentTotalPrice = new global::DevExpress.XtraGrid.Columns.GridColumn();
            this.colPaymentTotalPrice2 = new global::DevExpress.XtraGrid.Columns.GridColumn();
            this.colPaymentTotalCashBack = new global::DevExpress.XtraGrid.Columns.GridColumn();
            this.panelControlFooter = new global::DevExpress.XtraEditors.PanelControl();
            this.simpleButtonClearCheck = new global::DevExpress.XtraEditors.SimpleButton();
            this.checkButtonToggle = new global::DevExpress.XtraEditors.CheckButton();
            this.labelControlConsultant = new global::DevExpress.XtraEditors.LabelControl();
            this.labelControlTabsNumber = new global::DevExpress.XtraEditors.LabelControl();
            this.layoutControlRoot = new global::DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new global::DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new global::DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new global::DevExpress.XtraLayout.LayoutControlItem();
            this.splitterItem1 = new global::DevExpress.XtraLayout.SplitterItem();
            this.layoutControlGroup2 = new global::DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem5 = new global::DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem6 = new global::DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new global::DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItemIdentification = new global::DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemSave = new global::DevExpress.XtraLayout.LayoutControlItem();
            ((global::System.ComponentModel.ISupportInitialize)(this.saleDetailViewModelBindingSource)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.gridControlSaleDetail)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.itemsBindingSource)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEditDelete)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEditIsDelete)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.panelControlMain)).BeginInit();
            this.panelControlMain.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.layoutControl2)).BeginInit();
            this.layoutControl2.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.checkEditIdentification.Properties)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.barManager)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.radioGroupMode.Properties)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.gridControlSalers)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.listSalerBindingSource)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.gridViewSalers)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.gridControlPayments)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.listSalePaymentBindingSource)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.gridViewPayments)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.panelControlFooter)).BeginInit();
            this.panelControlFooter.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.layoutControlRoot)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.splitterItem1)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.layoutControlItemIdentification)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.layoutControlItemSave)).BeginInit();
            this.SuspendLayout();
            // 
            // saleDetailViewModelBindingSource
            // 
            this.saleDetailViewModelBindingSource.DataSource = typeof(global::BelriRa.Views.SaleView.SaleDetailViewModel);
            // 
            // gridControlSaleDetail
            // 
            this.gridControlSaleDetail.DataSource = this.itemsBindingSource;
            this.gridControlSaleDetail.EmbeddedNavigator.Margin = new global::System.Windows.Forms.Padding(4);
            this.gridControlSaleDetail.Location = new global::System.Drawing.Point(0, 0);
            this.gridControlSaleDetail.MainView = this.gridView1;
            this.gridControlSaleDetail.Margin = new global::System.Windows.Forms.Padding(4);
            this.gridControlSaleDetail.Name = "BLjoZUhamF";
            this.gridControlSaleDetail.RepositoryItems.AddRange(new global::DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemButtonEditDelete,
            this.repositoryItemCheckEditIsDelete});
            this.gridControlSaleDetail.Size = new global::System.Drawing.Size(633, 890);
            this.gridControlSaleDetail.TabIndex = 0;
            this.gridControlSaleDetail.ViewCollection.AddRange(new global::DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            this.gridControlSaleDetail.KeyDown += new global::System.Windows.Forms.KeyEventHandler(this.gridView1_KeyDown);
            // 
            // itemsBindingSource
            // 
            this.itemsBindingSource.DataMember = "Items";
            this.itemsBindingSource.DataSource = this.saleDetailViewModelBindingSource;
            // 
            // gridView1
            // 
            this.gridView1.Columns.AddRange(new global::DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colDelete,
            this.colRowNumber,
            this.colNomenclatureName,
            this.colOstatokQty,
            this.colFirstQty,
            this.colOriginalPrice,
            this.colSku,
            this.colQty,
            this.colTotalPrice,
            this.colPriceNds,
            this.colNdsAmount,
            this.colDiscountAmount,
            this.colTimerMargin,
            this.colBcinfo,
            this.colRowMargin,
            this.colManufacturerName,
            this.colPaymentSum,
            this.colTotalSum,
            this.colTotalPriceWithMargin,
            this.colPriceWithMargin,
            this.colPriceNoNds,
            this.colCountInProduct,
            this.colIsDelete});
            this.gridView1.CustomizationFormBounds = new global::System.Drawing.Rectangle(1092, 275, 378, 462);
            this.gridView1.DetailHeight = 512;
            this.gridView1.GridControl = this.gridControlSaleDetail;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsBehavior.AllowIncrementalSearch = true;
            this.gridView1.OptionsView.ColumnAutoWidth = false;
            this.gridView1.OptionsView.ShowGroupPanel = false;
            this.gridView1.OptionsView.ShowIndicator = false;
            this.gridView1.RowCellStyle += new global::DevExpress.XtraGrid.Views.Grid.RowCellStyleEventHandler(this.gridView1_RowCellStyle);
            this.gridView1.RowStyle += new global::DevExpress.XtraGrid.Views.Grid.RowStyleEventHandler(this.gridView1_RowStyle);
            this.gridView1.KeyUp += new global::System.Windows.Forms.KeyEventHandler(this.saledGridView_KeyUp);
            this.gridView1.FocusedRowChanged += new global::DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gridView1_FocusedRowChanged);
            this.gridView1.PopupMenuShowing += new global::DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.gridView1OnPopupMenuShowing);
            // 
            // colDelete
            // 
            this.colDelete.Caption = "Удалить позицию";
            this.colDelete.ColumnEdit = this.repositoryItemButtonEditDelete;
            this.colDelete.Name = "I3Ez78TAcU";
            this.colDelete.Visible = true;
            this.colDelete.VisibleIndex = 2;
            this.colDelete.Width = 50;
            // 
            // repositoryItemButtonEditDelete
            // 
            this.repositoryItemButtonEditDelete.AutoHeight = false;
            editorButtonImageOptions1.Image = ((global::System.Drawing.Image)(resources.GetObject("FXOzrrx6HF.Buttons")));
            this.repositoryItemButtonEditDelete.Buttons.AddRange(new global::DevExpress.XtraEditors.Controls.EditorButton[] {
            new global::DevExpress.XtraEditors.Controls.EditorButton(global::DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "", -1, true, true, false, editorButtonImageOptions1, new global::DevExpress.Utils.KeyShortcut(global::System.Windows.Forms.Keys.None), serializableAppearanceObject1, serializableAppearanceObject2, serializableAppearanceObject3, serializableAppearanceObject4, "", null, null, global::DevExpress.Utils.ToolTipAnchor.Default)});
            this.repositoryItemButtonEditDelete.Name = "FXOzrrx6HF";
            this.repositoryItemButtonEditDelete.ReadOnly = true;
            this.repositoryItemButtonEditDelete.TextEditStyle = global::DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // colRowNumber
            // 
            this.colRowNumber.FieldName = "RowNumber";
            this.colRowNumber.Name = "CG5ooedk9V";
            this.colRowNumber.OptionsColumn.AllowEdit = false;
            this.colRowNumber.OptionsColumn.ReadOnly = true;
            this.colRowNumber.Visible = true;
            this.colRowNumber.VisibleIndex = 0;
            this.colRowNumber.Width = 43;
            // 
            // colNomenclatureName
            // 
            this.colNomenclatureName.AppearanceCell.Options.UseTextOptions = true;
            this.colNomenclatureName.AppearanceCell.TextOptions.WordWrap = global::DevExpress.Utils.WordWrap.NoWrap;
            this.colNomenclatureName.FieldName = "ProductName";
            this.colNomenclatureName.Name = "zE8on6MkSd";
            this.colNomenclatureName.OptionsColumn.AllowEdit = false;
            this.colNomenclatureName.OptionsColumn.AllowShowHide = false;
            this.colNomenclatureName.OptionsColumn.ReadOnly = true;
            this.colNomenclatureName.Summary.AddRange(new global::DevExpress.XtraGrid.GridSummaryItem[] {
            new global::DevExpress.XtraGrid.GridColumnSummaryItem(global::DevExpress.Data.SummaryItemType.Count, "NomenclatureName", "{0:n0}")});
            this.colNomenclatureName.Visible = true;
            this.colNomenclatureName.VisibleIndex = 4;
            this.colNomenclatureName.Width = 412;
            // 
            // colOstatokQty
            // 
            this.colOstatokQty.FieldName = "OstatokQty";
            this.colOstatokQty.Name = "G1aozXfeYm";
            this.colOstatokQty.OptionsColumn.AllowEdit = false;
            this.colOstatokQty.OptionsColumn.AllowShowHide = false;
            this.colOstatokQty.OptionsColumn.ReadOnly = true;
            this.colOstatokQty.Visible = true;
            this.colOstatokQty.VisibleIndex = 15;
            this.colOstatokQty.Width = 165;
            // 
            // colFirstQty
            // 
            this.colFirstQty.DisplayFormat.FormatString = "n3";
            this.colFirstQty.DisplayFormat.FormatType = global::DevExpress.Utils.FormatType.Numeric;
            this.colFirstQty.FieldName = "FirstQty";
            this.colFirstQty.Name = "UXQnSgu0Ot";
            this.colFirstQty.OptionsColumn.AllowEdit = false;
            this.colFirstQty.OptionsColumn.AllowShowHide = false;
            this.colFirstQty.OptionsColumn.ReadOnly = true;
            this.colFirstQty.Width = 86;
            // 
            // colOriginalPrice
            // 
            this.colOriginalPrice.DisplayFormat.FormatString = "n2";
            this.colOriginalPrice.DisplayFormat.FormatType = global::DevExpress.Utils.FormatType.Numeric;
            this.colOriginalPrice.FieldName = "SalePrice";
            this.colOriginalPrice.Name = "nH9nTYkFuv";
            this.colOriginalPrice.OptionsColumn.AllowEdit = false;
            this.colOriginalPrice.OptionsColumn.AllowShowHide = false;
            this.colOriginalPrice.OptionsColumn.ReadOnly = true;
            this.colOriginalPrice.Visible = true;
            this.colOriginalPrice.VisibleIndex = 5;
            this.colOriginalPrice.Width = 116;
            // 
            // colSku
            // 
            this.colSku.FieldName = "Barcode";
            this.colSku.Name = "B7tnAnDELF";
            this.colSku.OptionsColumn.AllowEdit = false;
            this.colSku.OptionsColumn.ReadOnly = true;
            this.colSku.Width = 120;
            // 
            // colQty
            // 
            this.colQty.FieldName = "Quantity";
            this.colQty.Name = "PXgn7RPQjs";
            this.colQty.OptionsColumn.AllowEdit = false;
            this.colQty.OptionsColumn.ReadOnly = true;
            this.colQty.Summary.AddRange(new global::DevExpress.XtraGrid.GridSummaryItem[] {
            new global::DevExpress.XtraGrid.GridColumnSummaryItem(global::DevExpress.Data.SummaryItemType.Max, "Qty", "{0:n2}")});
            this.colQty.Visible = true;
            this.colQty.VisibleIndex = 7;
            this.colQty.Width = 98;
            // 
            // colTotalPrice
            // 
            this.colTotalPrice.DisplayFormat.FormatString = "n2";
            this.colTotalPrice.DisplayFormat.FormatType = global::DevExpress.Utils.FormatType.Numeric;
            this.colTotalPrice.FieldName = "TotalSalePrice";
            this.colTotalPrice.Name = "GyMnr1iSuY";
            this.colTotalPrice.OptionsColumn.AllowEdit = false;
            this.colTotalPrice.OptionsColumn.ReadOnly = true;
            this.colTotalPrice.Visible = true;
            this.colTotalPrice.VisibleIndex = 12;
            this.colTotalPrice.Width = 57;
            // 
            // colPriceNds
            // 
            this.colPriceNds.DisplayFormat.FormatString = "n2";
            this.colPriceNds.DisplayFormat.FormatType = global::DevExpress.Utils.FormatType.Numeric;
            this.colPriceNds.FieldName = "PriceNds";
            this.colPriceNds.Name = "N7wnu4K5fS";
            this.colPriceNds.OptionsColumn.AllowEdit = false;
            this.colPriceNds.OptionsColumn.ReadOnly = true;
            // 
            // colNdsAmount
            // 
            this.colNdsAmount.DisplayFormat.FormatString = "n2";
            this.colNdsAmount.DisplayFormat.FormatType = global::DevExpress.Utils.FormatType.Numeric;
            this.colNdsAmount.FieldName = "VATAmount";
            this.colNdsAmount.Name = "E8VnUBThPO";
            this.colNdsAmount.OptionsColumn.AllowEdit = false;
            this.colNdsAmount.OptionsColumn.AllowShowHide = false;
            this.colNdsAmount.OptionsColumn.ReadOnly = true;
            this.colNdsAmount.Summary.AddRange(new global::DevExpress.XtraGrid.GridSummaryItem[] {
            new global::DevExpress.XtraGrid.GridColumnSummaryItem(global::DevExpress.Data.SummaryItemType.Sum, "NdsAmount", "{0:n2}")});
            this.colNdsAmount.Visible = true;
            this.colNdsAmount.VisibleIndex = 8;
            this.colNdsAmount.Width = 123;
            // 
            // colDiscountAmount
            // 
            this.colDiscountAmount.FieldName = "DiscountAmount";
            this.colDiscountAmount.Name = "VlDnpZJhm5";
            this.colDiscountAmount.OptionsColumn.AllowEdit = false;
            this.colDiscountAmount.OptionsColumn.AllowShowHide = false;
            this.colDiscountAmount.OptionsColumn.ReadOnly = true;
            this.colDiscountAmount.Visible = true;
            this.colDiscountAmount.VisibleIndex = 6;
            this.colDiscountAmount.Width = 113;
            // 
            // colTimerMargin
            // 
            this.colTimerMargin.FieldName = "TimerMargin";
            this.colTimerMargin.Name = "jLynX3cMfa";
            this.colTimerMargin.OptionsColumn.AllowEdit = false;
            this.colTimerMargin.OptionsColumn.ReadOnly = true;
            this.colTimerMargin.Visible = true;
            this.colTimerMargin.VisibleIndex = 13;
            this.colTimerMargin.Width = 132;
            // 
            // colBcinfo
            // 
            this.colBcinfo.FieldName = "Bcinfo";
            this.colBcinfo.Name = "rkInc34Dwh";
            this.colBcinfo.OptionsColumn.AllowEdit = false;
            this.colBcinfo.OptionsColumn.ReadOnly = true;
            this.colBcinfo.Visible = true;
            this.colBcinfo.VisibleIndex = 16;
            this.colBcinfo.Width = 231;
            // 
            // colRowMargin
            // 
            this.colRowMargin.FieldName = "RowMargin";
            this.colRowMargin.Name = "KOVn64CeqA";
            this.colRowMargin.OptionsColumn.AllowEdit = false;
            this.colRowMargin.OptionsColumn.ReadOnly = true;
            this.colRowMargin.Visible = true;
            this.colRowMargin.VisibleIndex = 17;
            this.colRowMargin.Width = 127;
            // 
            // colManufacturerName
            // 
            this.colManufacturerName.FieldName = "FactoryName";
            this.colManufacturerName.Name = "ggSnJpY2Gb";
            this.colManufacturerName.OptionsColumn.AllowEdit = false;
            this.colManufacturerName.OptionsColumn.ReadOnly = true;
            this.colManufacturerName.Visible = true;
            this.colManufacturerName.VisibleIndex = 14;
            this.colManufacturerName.Width = 114;
            // 
            // colPaymentSum
            // 
            this.colPaymentSum.DisplayFormat.FormatString = "{0:n2}";
            this.colPaymentSum.DisplayFormat.FormatType = global::DevExpress.Utils.FormatType.Numeric;
            this.colPaymentSum.FieldName = "PaymentSum";
            this.colPaymentSum.Name = "jtTnZRwP4W";
            this.colPaymentSum.OptionsColumn.AllowEdit = false;
            this.colPaymentSum.OptionsColumn.ReadOnly = true;
            this.colPaymentSum.Summary.AddRange(new global::DevExpress.XtraGrid.GridSummaryItem[] {
            new global::DevExpress.XtraGrid.GridColumnSummaryItem(global::DevExpress.Data.SummaryItemType.Sum, "PaymentSum", "{0:n2}")});
            this.colPaymentSum.Visible = true;
            this.colPaymentSum.VisibleIndex = 11;
            this.colPaymentSum.Width = 123;
            // 
            // colTotalSum
            // 
            this.colTotalSum.DisplayFormat.FormatString = "n2";
            this.colTotalSum.DisplayFormat.FormatType = global::DevExpress.Utils.FormatType.Numeric;
            this.colTotalSum.FieldName = "TotalSoldPrice";
            this.colTotalSum.Name = "vcEnMjhh3S";
            this.colTotalSum.OptionsColumn.AllowEdit = false;
            this.colTotalSum.OptionsColumn.ReadOnly = true;
            this.colTotalSum.Width = 103;
            // 
            // colTotalPriceWithMargin
            // 
            this.colTotalPriceWithMargin.DisplayFormat.FormatString = "n2";
            this.colTotalPriceWithMargin.DisplayFormat.FormatType = global::DevExpress.Utils.FormatType.Numeric;
            this.colTotalPriceWithMargin.FieldName = "TotalPriceWithMargin";
            this.colTotalPriceWithMargin.Name = "mrZnoJgPhJ";
            this.colTotalPriceWithMargin.OptionsColumn.AllowEdit = false;
            this.colTotalPriceWithMargin.OptionsColumn.ReadOnly = true;
            this.colTotalPriceWithMargin.Visible = true;
            this.colTotalPriceWithMargin.VisibleIndex = 9;
            this.colTotalPriceWithMargin.Width = 100;
            // 
            // colPriceWithMargin
            // 
            this.colPriceWithMargin.DisplayFormat.FormatString = "n2";
            this.colPriceWithMargin.DisplayFormat.FormatType = global::DevExpress.Utils.FormatType.Numeric;
            this.colPriceWithMargin.FieldName = "PriceWithMargin";
            this.colPriceWithMargin.Name = "SX8nnZqJsE";
            this.colPriceWithMargin.OptionsColumn.AllowEdit = false;
            this.colPriceWithMargin.OptionsColumn.ReadOnly = true;
            this.colPriceWithMargin.Visible = true;
            this.colPriceWithMargin.VisibleIndex = 10;
            this.colPriceWithMargin.Width = 116;
            // 
            // colPriceNoNds
            // 
            this.colPriceNoNds.DisplayFormat.FormatString = "n2";
            this.colPriceNoNds.DisplayFormat.FormatType = global::DevExpress.Utils.FormatType.Numeric;
            this.colPriceNoNds.FieldName = "PriceNoNds";
            this.colPriceNoNds.Name = "uMFnzgNRVM";
            this.colPriceNoNds.OptionsColumn.AllowEdit = false;
            this.colPriceNoNds.OptionsColumn.ReadOnly = true;
            // 
            // colCountInProduct
            // 
            this.colCountInProduct.DisplayFormat.FormatString = "n0";
            this.colCountInProduct.DisplayFormat.FormatType = global::DevExpress.Utils.FormatType.Numeric;
            this.colCountInProduct.FieldName = "CountInProduct";
            this.colCountInProduct.Name = "jOEzupDw7b";
            this.colCountInProduct.OptionsColumn.AllowEdit = false;
            this.colCountInProduct.OptionsColumn.ReadOnly = true;
            this.colCountInProduct.Visible = true;
            this.colCountInProduct.VisibleIndex = 3;
            this.colCountInProduct.Width = 55;
            // 
            // colIsDelete
            // 
            this.colIsDelete.ColumnEdit = this.repositoryItemCheckEditIsDelete;
            this.colIsDelete.FieldName = "IsDelete";
            this.colIsDelete.Name = "gwBzUUtgsr";
            this.colIsDelete.OptionsColumn.AllowEdit = false;
            this.colIsDelete.Visible = true;
            this.colIsDelete.VisibleIndex = 1;
            this.colIsDelete.Width = 55;
            // 
            // repositoryItemCheckEditIsDelete
            // 
            this.repositoryItemCheckEditIsDelete.AutoHeight = false;
            this.repositoryItemCheckEditIsDelete.Name = "d9AzcOqZwO";
            // 
            // panelControlMain
            // 
            this.panelControlMain.Controls.Add(this.layoutControl2);
            this.panelControlMain.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.panelControlMain.Location = new global::System.Drawing.Point(145, 0);
            this.panelControlMain.Margin = new global::System.Windows.Forms.Padding(4);
            this.panelControlMain.Name = "vhZomxD5Dy";
            this.panelControlMain.Size = new global::System.Drawing.Size(1239, 928);
            this.panelControlMain.TabIndex = 1;
            // 
            // layoutControl2
            // 
            this.layoutControl2.Controls.Add(this.simpleButtonSave);
            this.layoutControl2.Controls.Add(this.checkEditIdentification);
            this.layoutControl2.Controls.Add(this.radioGroupMode);
            this.layoutControl2.Controls.Add(this.gridControlSalers);
            this.layoutControl2.Controls.Add(this.gridControlPayments);
            this.layoutControl2.Controls.Add(this.panelControlFooter);
            this.layoutControl2.Controls.Add(this.gridControlSaleDetail);
            this.layoutControl2.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.layoutControl2.Location = new global::System.Drawing.Point(2, 2);
            this.layoutControl2.Name = "layoutControl2";
            this.layoutControl2.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new global::System.Nullable<global::System.Drawing.Rectangle>(new global::System.Drawing.Rectangle(1114, 453, 806, 587));
            this.layoutControl2.Root = this.layoutControlRoot;
            this.layoutControl2.Size = new global::System.Drawing.Size(1235, 924);
            this.layoutControl2.TabIndex = 1;
            this.layoutControl2.Text = "layoutControl2";
            // 
            // simpleButtonSave
            // 
            this.simpleButtonSave.ImageOptions.Image = ((global::System.Drawing.Image)(resources.GetObject("GCfza0n6UW.ImageOptions.Image")));
            this.simpleButtonSave.Location = new global::System.Drawing.Point(1015, 35);
            this.simpleButtonSave.MaximumSize = new global::System.Drawing.Size(110, 0);
            this.simpleButtonSave.MinimumSize = new global::System.Drawing.Size(110, 0);
            this.simpleButtonSave.Name = "GCfza0n6UW";
            this.simpleButtonSave.Size = new global::System.Drawing.Size(110, 24);
            this.simpleButtonSave.StyleController = this.layoutControl2;
            this.simpleButtonSave.TabIndex = 23;
            this.simpleButtonSave.Text = "Сохранить";
            // 
            // checkEditIdentification
            // 
            this.checkEditIdentification.Location = new global::System.Drawing.Point(804, 35);
            this.checkEditIdentification.MenuManager = this.barManager;
            this.checkEditIdentification.Name = "XWmzeKMaZO";
            this.checkEditIdentification.Properties.Caption = "Идентиф. включена";
            this.checkEditIdentification.Size = new global::System.Drawing.Size(101, 23);
            this.checkEditIdentification.StyleController = this.layoutControl2;
            this.checkEditIdentification.TabIndex = 21;
            // 
            // barManager
            // 
            this.barManager.Bars.AddRange(new global::DevExpress.XtraBars.Bar[] {
            this.barTools});
            this.barManager.DockControls.Add(this.barDockControlTop);
            this.barManager.DockControls.Add(this.barDockControlBottom);
            this.barManager.DockControls.Add(this.barDockControlLeft);
            this.barManager.DockControls.Add(this.barDockControlRight);
            this.barManager.Form = this;
            this.barManager.Items.AddRange(new global::DevExpress.XtraBars.BarItem[] {
            this.barButtonPrint,
            this.barButtonSave,
            this.barButtonAbout,
            this.barButtonUpdateBarcode,
            this.barButtonUpdateReserves,
            this.barButtonRemains,
            this.barButtonTest,
            this.barButtonChangeCashier,
            this.barButtonTestPrint,
            this.barButtonLogin,
            this.barButtonFiscalCheck,
            this.barButtonConfirmSale,
            this.barButtonNdsParameter,
            this.barButtonTukhan,
            this.barLinkContainerEFaktura,
            this.barButtonEmpty,
            this.barButtonFask});
            this.barManager.MaxItemId = 29;
            // 
            // barTools
            // 
            this.barTools.BarName = "Tools";
            this.barTools.DockCol = 0;
            this.barTools.DockRow = 0;
            this.barTools.DockStyle = global::DevExpress.XtraBars.BarDockStyle.Left;
            this.barTools.FloatLocation = new global::System.Drawing.Point(287, 126);
            this.barTools.LinksPersistInfo.AddRange(new global::DevExpress.XtraBars.LinkPersistInfo[] {
            new global::DevExpress.XtraBars.LinkPersistInfo(this.barButtonPrint),
            new global::DevExpress.XtraBars.LinkPersistInfo(this.barButtonSave),
            new global::DevExpress.XtraBars.LinkPersistInfo(this.barButtonUpdateBarcode),
            new global::DevExpress.XtraBars.LinkPersistInfo(this.barButtonConfirmSale),
            new global::DevExpress.XtraBars.LinkPersistInfo(this.barButtonFask),
            new global::DevExpress.XtraBars.LinkPersistInfo(this.barButtonFiscalCheck),
            new global::DevExpress.XtraBars.LinkPersistInfo(this.barLinkContainerEFaktura, true),
            new global::DevExpress.XtraBars.LinkPersistInfo(this.barButtonAbout, true),
            new global::DevExpress.XtraBars.LinkPersistInfo(this.barButtonTest),
            new global::DevExpress.XtraBars.LinkPersistInfo(this.barButtonTestPrint),
            new global::DevExpress.XtraBars.LinkPersistInfo(this.barButtonChangeCashier, true),
            new global::DevExpress.XtraBars.LinkPersistInfo(this.barButtonLogin)});
            this.barTools.OptionsBar.AllowQuickCustomization = false;
            this.barTools.OptionsBar.AutoPopupMode = global::DevExpress.XtraBars.BarAutoPopupMode.None;
            this.barTools.OptionsBar.DrawBorder = false;
            this.barTools.OptionsBar.DrawDragBorder = false;
            this.barTools.OptionsBar.RotateWhenVertical = false;
            this.barTools.OptionsBar.UseWholeRow = true;
            this.barTools.Text = "Tools";
            // 
            // barButtonPrint
            // 
            this.barButtonPrint.Caption = "Печать";
            this.barButtonPrint.ContentHorizontalAlignment = DevExpress.XtraBars.BarItemContentAlignment.Center;
            this.barButtonPrint.Id = 5;
            this.barButtonPrint.ImageOptions.Image = ((global::System.Drawing.Image)(resources.GetObject("apFnPZM1uv.ImageOptions.Image")));
            this.barButtonPrint.ImageOptions.LargeImage = ((global::System.Drawing.Image)(resources.GetObject("apFnPZM1uv.ImageOptions.LargeImage")));
            this.barButtonPrint.Name = "apFnPZM1uv";
            this.barButtonPrint.PaintStyle = global::DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.barButtonPrint.ItemClick += new global::DevExpress.XtraBars.ItemClickEventHandler(this.barHumo_ItemClick);
            // 
            // barButtonSave
            // 
            this.barButtonSave.Caption = "Сохранить";
            this.barButtonSave.Id = 6;
            this.barButtonSave.ImageOptions.Image = ((global::System.Drawing.Image)(resources.GetObject("k7fnsbL3Yj.ImageOptions.Image")));
            this.barButtonSave.ImageOptions.LargeImage = ((global::System.Drawing.Image)(resources.GetObject("k7fnsbL3Yj.ImageOptions.LargeImage")));
            this.barButtonSave.Name = "k7fnsbL3Yj";
            this.barButtonSave.ItemClick += new global::DevExpress.XtraBars.ItemClickEventHandler(this.barHumoPayByCard_ItemClick);
            // 
            // barButtonUpdateBarcode
            // 
            this.barButtonUpdateBarcode.Caption = "Обновить штрихкод";
            this.barButtonUpdateBarcode.Id = 10;
            this.barButtonUpdateBarcode.ImageOptions.Image = ((global::System.Drawing.Image)(resources.GetObject("v27ntUZlyN.ImageOptions.Image")));
            this.barButtonUpdateBarcode.Name = "v27ntUZlyN";
            this.barButtonUpdateBarcode.PaintStyle = global::DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.barButtonUpdateBarcode.ItemClick += new global::DevExpress.XtraBars.ItemClickEventHandler(this.online_ItemClick);
            // 
            // barButtonConfirmSale
            // 
            this.barButtonConfirmSale.Caption = "Подтвердить продажу";
            this.barButtonConfirmSale.Id = 19;
            this.barButtonConfirmSale.ImageOptions.Image = ((global::System.Drawing.Image)(resources.GetObject("axonWwHsoj.ImageOptions.Image")));
            this.barButtonConfirmSale.ImageOptions.LargeImage = ((global::System.Drawing.Image)(resources.GetObject("axonWwHsoj.ImageOptions.LargeImage")));
            this.barButtonConfirmSale.Name = "axonWwHsoj";
#if LEFTOUT
            this.barButtonConfirmSale.ItemClick += new global::DevExpress.XtraBars.ItemClickEventHandler(this.bar_Payment_ItemClick);
#endif
            // 
            // barButtonFask
            // 
            this.barButtonFask.Caption = "Фаск";
            this.barButtonFask.Id = 28;
            this.barButtonFask.ImageOptions.Image = global::BelriRa.Properties.Resources.Qr_Code;
            this.barButtonFask.Name = "T8MzlH4sXc";
            this.barButtonFask.PaintStyle = global::DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            // 
            // barButtonFiscalCheck
            // 
            this.barButtonFiscalCheck.Caption = "Фиск.пркв";
            this.barButtonFiscalCheck.Hint = "Фискальный прривер";
            this.barButtonFiscalCheck.Id = 18;
            this.barButtonFiscalCheck.ImageOptions.Image = ((global::System.Drawing.Image)(resources.GetObject("qUNnBIyaw7.ImageOptions.Image")));
            this.barButtonFiscalCheck.ImageOptions.LargeImage = ((global::System.Drawing.Image)(resources.GetObject("qUNnBIyaw7.ImageOptions.LargeImage")));
            this.barButtonFiscalCheck.Name = "qUNnBIyaw7";
            // 
            // barLinkContainerEFaktura
            // 
            this.barLinkContainerEFaktura.Caption = "Эл. Фактура";
            this.barLinkContainerEFaktura.Id = 24;
            this.barLinkContainerEFaktura.ImageOptions.Image = ((global::System.Drawing.Image)(resources.GetObject("G9szT7vacL.ImageOptions.Image")));
            this.barLinkContainerEFaktura.ImageOptions.LargeImage = ((global::System.Drawing.Image)(resources.GetObject("G9szT7vacL.ImageOptions.LargeImage")));
            this.barLinkContainerEFaktura.LinksPersistInfo.AddRange(new global::DevExpress.XtraBars.LinkPersistInfo[] {
            new global::DevExpress.XtraBars.LinkPersistInfo(this.barButtonNdsParameter),
            new global::DevExpress.XtraBars.LinkPersistInfo(this.barButtonTukhan)});
            this.barLinkContainerEFaktura.Name = "G9szT7vacL";
            this.barLinkContainerEFaktura.PaintStyle = global::DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            // 
            // barButtonNdsParameter
            // 
            this.barButtonNdsParameter.Caption = "Получение НДС параметр";
            this.barButtonNdsParameter.Id = 20;
            this.barButtonNdsParameter.ImageOptions.LargeImage = ((global::System.Drawing.Image)(resources.GetObject("WBEnm6w5EM.ImageOptions.LargeImage")));
            this.barButtonNdsParameter.Name = "WBEnm6w5EM";
            // 
            // barButtonTukhan
            // 
            this.barButtonTukhan.Caption = "Тухан";
            this.barButtonTukhan.Id = 23;
            this.barButtonTukhan.ImageOptions.SvgImage = ((global::DevExpress.Utils.Svg.SvgImage)(resources.GetObject("WkdzSdT27Q.ImageOptions.SvgImage")));
            this.barButtonTukhan.Name = "WkdzSdT27Q";
            // 
            // barButtonAbout
            // 
            this.barButtonAbout.Caption = "About";
            this.barButtonAbout.Id = 8;
            this.barButtonAbout.ImageOptions.Image = ((global::System.Drawing.Image)(resources.GetObject("XFJn0U6i8O.ImageOptions.Image")));
            this.barButtonAbout.ImageOptions.LargeImage = ((global::System.Drawing.Image)(resources.GetObject("XFJn0U6i8O.ImageOptions.LargeImage")));
            this.barButtonAbout.Name = "XFJn0U6i8O";
            // 
            // barButtonTest
            // 
            this.barButtonTest.Caption = "Тест";
            this.barButtonTest.Id = 13;
            this.barButtonTest.ImageOptions.Image = ((global::System.Drawing.Image)(resources.GetObject("RTAnNxw1py.ImageOptions.Image")));
            this.barButtonTest.ImageOptions.LargeImage = ((global::System.Drawing.Image)(resources.GetObject("RTAnNxw1py.ImageOptions.LargeImage")));
            this.barButtonTest.Name = "RTAnNxw1py";
            // 
            // barButtonTestPrint
            // 
            this.barButtonTestPrint.Caption = "Тестовый печать";
            this.barButtonTestPrint.Id = 16;
            this.barButtonTestPrint.ImageOptions.Image = ((global::System.Drawing.Image)(resources.GetObject("BXjn40GwLW.ImageOptions.Image")));
            this.barButtonTestPrint.Name = "BXjn40GwLW";
            this.barButtonTestPrint.PaintStyle = global::DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            // 
            // barButtonChangeCashier
            // 
            this.barButtonChangeCashier.Caption = "Сменить кассира";
            this.barButtonChangeCashier.Id = 15;
            this.barButtonChangeCashier.ImageOptions.Image = ((global::System.Drawing.Image)(resources.GetObject("IQGnOV8mRy.ImageOptions.Image")));
            this.barButtonChangeCashier.ImageOptions.LargeImage = ((global::System.Drawing.Image)(resources.GetObject("IQGnOV8mRy.ImageOptions.LargeImage")));
            this.barButtonChangeCashier.Name = "IQGnOV8mRy";
            // 
            // barButtonLogin
            // 
            this.barButtonLogin.Caption = "Входить";
            this.barButtonLogin.Id = 17;
            this.barButtonLogin.ImageOptions.Image = ((global::System.Drawing.Image)(resources.GetObject("QMonjl5bCo.ImageOptions.Image")));
            this.barButtonLogin.ImageOptions.LargeImage = ((global::System.Drawing.Image)(resources.GetObject("QMonjl5bCo.ImageOptions.LargeImage")));
            this.barButtonLogin.Name = "QMonjl5bCo";
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = global::System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new global::System.Drawing.Point(0, 0);
            this.barDockControlTop.Manager = this.barManager;
            this.barDockControlTop.Size = new global::System.Drawing.Size(1384, 0);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = global::System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new global::System.Drawing.Point(0, 928);
            this.barDockControlBottom.Manager = this.barManager;
            this.barDockControlBottom.Size = new global::System.Drawing.Size(1384, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = global::System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new global::System.Drawing.Point(0, 0);
            this.barDockControlLeft.Manager = this.barManager;
            this.barDockControlLeft.Size = new global::System.Drawing.Size(145, 928);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = global::System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new global::System.Drawing.Point(1384, 0);
            this.barDockControlRight.Manager = this.barManager;
            this.barDockControlRight.Size = new global::System.Drawing.Size(0, 928);
            // 
            // barButtonUpdateReserves
            // 
            this.barButtonUpdateReserves.Caption = "Обновить Зап-сы";
            this.barButtonUpdateReserves.Id = 11;
            this.barButtonUpdateReserves.ImageOptions.Image = ((global::System.Drawing.Image)(resources.GetObject("qcKnfT4qcE.ImageOptions.Image")));
            this.barButtonUpdateReserves.ImageOptions.LargeImage = ((global::System.Drawing.Image)(resources.GetObject("qcKnfT4qcE.ImageOptions.LargeImage")));
            this.barButtonUpdateReserves.Name = "qcKnfT4qcE";
            // 
            // barButtonRemains
            // 
            this.barButtonRemains.Caption = "Остатки";
            this.barButtonRemains.Id = 12;
            this.barButtonRemains.ImageOptions.Image = ((global::System.Drawing.Image)(resources.GetObject("sU9n9OL1Ne.ImageOptions.Image")));
            this.barButtonRemains.ImageOptions.LargeImage = ((global::System.Drawing.Image)(resources.GetObject("sU9n9OL1Ne.ImageOptions.LargeImage")));
            this.barButtonRemains.Name = "sU9n9OL1Ne";
            // 
            // barButtonEmpty
            // 
            this.barButtonEmpty.Caption = "SqJzAMdwVZ";
            this.barButtonEmpty.Id = 26;
            this.barButtonEmpty.Name = "SqJzAMdwVZ";
            // 
            // radioGroupMode
            // 
            this.radioGroupMode.Location = new global::System.Drawing.Point(648, 30);
            this.radioGroupMode.MenuManager = this.barManager;
            this.radioGroupMode.Name = "tQNzK5mwcw";
            this.radioGroupMode.Properties.Items.AddRange(new global::DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new global::DevExpress.XtraEditors.Controls.RadioGroupItem((short)0, "Продажа", true, null, "Режим продажа"),
            new global::DevExpress.XtraEditors.Controls.RadioGroupItem((short)1, "Возврат", true, null, "Режим возврат")});
            this.radioGroupMode.Size = new global::System.Drawing.Size(152, 34);
            this.radioGroupMode.StyleController = this.layoutControl2;
            this.radioGroupMode.TabIndex = 20;
            // 
            // gridControlSalers
            // 
            this.gridControlSalers.DataSource = this.listSalerBindingSource;
            this.gridControlSalers.Location = new global::System.Drawing.Point(648, 68);
            this.gridControlSalers.MainView = this.gridViewSalers;
            this.gridControlSalers.MenuManager = this.barManager;
            this.gridControlSalers.Name = "TrRzQmdAfO";
            this.gridControlSalers.Size = new global::System.Drawing.Size(477, 817);
            this.gridControlSalers.TabIndex = 18;
            this.gridControlSalers.ViewCollection.AddRange(new global::DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewSalers});
            // 
            // listSalerBindingSource
            // 
            this.listSalerBindingSource.DataMember = "PrescriptionItems";
            this.listSalerBindingSource.DataSource = this.saleDetailViewModelBindingSource;
            // 
            // gridViewSalers
            // 
            this.gridViewSalers.Columns.AddRange(new global::DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colSalerRowNumber,
            this.colSalerTabsNumber,
            this.colSalerCreateDateTime,
            this.colSalerTotalSumWithMargin,
            this.colSalerTotalSummaWithoutNds,
            this.colSalerNdsTotalSum,
            this.colSalerNdsPercent,
            this.colSalerSaleResult,
            this.colSalerIsReturn,
            this.colSalerQtyPosition,
            this.colSalerSaleId,
            this.colSalerConsultantUID,
            this.colSalerConsultantName,
            this.colSalerQtyShopPosition,
            this.colSalerQtyShopping,
            this.colSalerQty,
            this.colSalerServerTime,
            this.colSalerTotalMargin,
            this.colSalerCreateUser,
            this.colSalerClientName,
            this.colSalerNdsAmount,
            this.colSalerTotalSumm,
            this.colSalerDiscountId,
            this.colSalerTotalMarginPersent,
            this.colSalerDiscountName,
            this.colSalerSmsSetting,
            this.colSalerShopping,
            this.colSalerQtys});
            this.gridViewSalers.GridControl = this.gridControlSalers;
            this.gridViewSalers.Name = "fyPzRj7lPN";
            this.gridViewSalers.OptionsBehavior.Editable = false;
            this.gridViewSalers.OptionsBehavior.ReadOnly = true;
            this.gridViewSalers.OptionsView.ColumnAutoWidth = false;
            this.gridViewSalers.OptionsView.ShowDetailButtons = false;
            this.gridViewSalers.OptionsView.ShowGroupPanel = false;
            // 
            // colSalerRowNumber
            // 
            this.colSalerRowNumber.FieldName = "RowNumber";
            this.colSalerRowNumber.Name = "U9YzD4EAfg";
            this.colSalerRowNumber.Width = 59;
            // 
            // colSalerTabsNumber
            // 
            this.colSalerTabsNumber.FieldName = "TabsNumber";
            this.colSalerTabsNumber.Name = "WT8zVhnjCS";
            this.colSalerTabsNumber.Width = 96;
            // 
            // colSalerCreateDateTime
            // 
            this.colSalerCreateDateTime.FieldName = "CreateDateTime";
            this.colSalerCreateDateTime.Name = "Ce6zijmZdX";
            this.colSalerCreateDateTime.Width = 128;
            // 
            // colSalerTotalSumWithMargin
            // 
            this.colSalerTotalSumWithMargin.DisplayFormat.FormatString = "n2";
            this.colSalerTotalSumWithMargin.DisplayFormat.FormatType = global::DevExpress.Utils.FormatType.DateTime;
            this.colSalerTotalSumWithMargin.FieldName = "TotalSumWithMargin";
            this.colSalerTotalSumWithMargin.Name = "jrDzbpJK2S";
            this.colSalerTotalSumWithMargin.Width = 183;
            // 
            // colSalerTotalSummaWithoutNds
            // 
            this.colSalerTotalSummaWithoutNds.DisplayFormat.FormatString = "n2";
            this.colSalerTotalSummaWithoutNds.DisplayFormat.FormatType = global::DevExpress.Utils.FormatType.DateTime;
            this.colSalerTotalSummaWithoutNds.FieldName = "TotalSummaWithoutNds";
            this.colSalerTotalSummaWithoutNds.Name = "o3czEWuaeC";
            this.colSalerTotalSummaWithoutNds.Width = 151;
            // 
            // colSalerNdsTotalSum
            // 
            this.colSalerNdsTotalSum.FieldName = "NdsTotalSum";
            this.colSalerNdsTotalSum.Name = "ENozyAlyGu";
            // 
            // colSalerNdsPercent
            // 
            this.colSalerNdsPercent.FieldName = "NdsPercent";
            this.colSalerNdsPercent.Name = "aLkzHcVmn3";
            // 
            // colSalerSaleResult
            // 
            this.colSalerSaleResult.FieldName = "SaleResult";
            this.colSalerSaleResult.Name = "GZ6zqKr4X8";
            // 
            // colSalerIsReturn
            // 
            this.colSalerIsReturn.FieldName = "IsReturn";
            this.colSalerIsReturn.Name = "Bokzpi8xtb";
            // 
            // colSalerQtyPosition
            // 
            this.colSalerQtyPosition.FieldName = "QtyPosition";
            this.colSalerQtyPosition.Name = "BXRzPSnqg8";
            // 
            // colSalerSaleId
            // 
            this.colSalerSaleId.FieldName = "SaleId";
            this.colSalerSaleId.Name = "Gs7zsMRHbN";
            this.colSalerSaleId.Visible = true;
            this.colSalerSaleId.VisibleIndex = 5;
            this.colSalerSaleId.Width = 97;
            // 
            // colSalerConsultantUID
            // 
            this.colSalerConsultantUID.FieldName = "ConsultantUID";
            this.colSalerConsultantUID.Name = "RrMz0pKjF2";
            // 
            // colSalerConsultantName
            // 
            this.colSalerConsultantName.FieldName = "ConsultantName";
            this.colSalerConsultantName.Name = "tpPztZSvOt";
            this.colSalerConsultantName.Visible = true;
            this.colSalerConsultantName.VisibleIndex = 0;
            this.colSalerConsultantName.Width = 317;
            // 
            // colSalerQtyShopPosition
            // 
            this.colSalerQtyShopPosition.FieldName = "QtyShopPosition";
            this.colSalerQtyShopPosition.Name = "YVMzXmellD";
            // 
            // colSalerQtyShopping
            // 
            this.colSalerQtyShopping.FieldName = "QtyShopping";
            this.colSalerQtyShopping.Name = "g37z2s1gCh";
            // 
            // colSalerQty
            // 
            this.colSalerQty.FieldName = "Qty";
            this.colSalerQty.Name = "Dm1zvDbBYN";
            // 
            // colSalerServerTime
            // 
            this.colSalerServerTime.FieldName = "ServerTime";
            this.colSalerServerTime.Name = "SmWzIiEYfL";
            // 
            // colSalerTotalMargin
            // 
            this.colSalerTotalMargin.FieldName = "TotalMargin";
            this.colSalerTotalMargin.Name = "yymz3YWu0A";
            // 
            // colSalerCreateUser
            // 
            this.colSalerCreateUser.FieldName = "CreateUser";
            this.colSalerCreateUser.Name = "rLuzfMq23Q";
            // 
            // colSalerClientName
            // 
            this.colSalerClientName.FieldName = "ClientName";
            this.colSalerClientName.Name = "XWJz9mYYTU";
            this.colSalerClientName.Visible = true;
            this.colSalerClientName.VisibleIndex = 3;
            this.colSalerClientName.Width = 145;
            // 
            // colSalerNdsAmount
            // 
            this.colSalerNdsAmount.FieldName = "NdsAmount";
            this.colSalerNdsAmount.Name = "XRMzNlCqVd";
            // 
            // colSalerTotalSumm
            // 
            this.colSalerTotalSumm.FieldName = "TotalSumm";
            this.colSalerTotalSumm.Name = "FsnzOBq5gD";
            this.colSalerTotalSumm.Visible = true;
            this.colSalerTotalSumm.VisibleIndex = 2;
            this.colSalerTotalSumm.Width = 143;
            // 
            // colSalerDiscountId
            // 
            this.colSalerDiscountId.FieldName = "DiscountId";
            this.colSalerDiscountId.Name = "dErzCCWAZy";
            // 
            // colSalerTotalMarginPersent
            // 
            this.colSalerTotalMarginPersent.FieldName = "TotalMarginPersent";
            this.colSalerTotalMarginPersent.Name = "fZozGcaE2C";
            // 
            // colSalerDiscountName
            // 
            this.colSalerDiscountName.FieldName = "DiscountName";
            this.colSalerDiscountName.Name = "qfGzdgSkqb";
            this.colSalerDiscountName.Width = 371;
            // 
            // colSalerSmsSetting
            // 
            this.colSalerSmsSetting.FieldName = "SmsSetting";
            this.colSalerSmsSetting.Name = "Kvhz1IUH3Z";
            this.colSalerSmsSetting.Width = 167;
            // 
            // colSalerShopping
            // 
            this.colSalerShopping.FieldName = "Shopping";
            this.colSalerShopping.Name = "pcBzwMrDOJ";
            this.colSalerShopping.Visible = true;
            this.colSalerShopping.VisibleIndex = 4;
            // 
            // colSalerQtys
            // 
            this.colSalerQtys.FieldName = "Qtys";
            this.colSalerQtys.Name = "Or9zLBI0Yj";
            this.colSalerQtys.Visible = true;
            this.colSalerQtys.VisibleIndex = 1;
            this.colSalerQtys.Width = 114;
            // 
            // gridControlPayments
            // 
            this.gridControlPayments.DataSource = this.listSalePaymentBindingSource;
            this.gridControlPayments.Location = new global::System.Drawing.Point(1132, 2);
            this.gridControlPayments.MainView = this.gridViewPayments;
            this.gridControlPayments.Name = "HtJnCZv6ib";
            this.gridControlPayments.Size = new global::System.Drawing.Size(101, 886);
            this.gridControlPayments.TabIndex = 2;
            this.gridControlPayments.ViewCollection.AddRange(new global::DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewPayments});
            // 
            // listSalePaymentBindingSource
            // 
            this.listSalePaymentBindingSource.DataMember = "ListSalePayment";
            this.listSalePaymentBindingSource.DataSource = this.saleDetailViewModelBindingSource;
            // 
            // gridViewPayments
            // 
            this.gridViewPayments.Columns.AddRange(new global::DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colPaymentNomenclatureName,
            this.colPaymentOstatokQty,
            this.colPaymentFirstQty,
            this.colPaymentTotalSum,
            this.colPaymentSku,
            this.colPaymentQty,
            this.colPaymentRowTotalSum,
            this.colPaymentTransferStr,
            this.colPaymentCardNumber,
            this.colPaymentAcquiringCommission,
            this.colPaymentTotalPrice,
            this.colPaymentTotalPrice2,
            this.colPaymentTotalCashBack});
            this.gridViewPayments.GridControl = this.gridControlPayments;
            this.gridViewPayments.Name = "mvxnGmHxsk";
            this.gridViewPayments.OptionsBehavior.AllowIncrementalSearch = true;
            this.gridViewPayments.OptionsBehavior.Editable = false;
            this.gridViewPayments.OptionsBehavior.ReadOnly = true;
            this.gridViewPayments.OptionsView.ColumnAutoWidth = false;
            this.gridViewPayments.OptionsView.ShowGroupPanel = false;
            // 
            // colPaymentNomenclatureName
            // 
            this.colPaymentNomenclatureName.FieldName = "NomenclatureName";
            this.colPaymentNomenclatureName.Name = "GGLnYa48B1";
            this.colPaymentNomenclatureName.Visible = true;
            this.colPaymentNomenclatureName.VisibleIndex = 0;
            this.colPaymentNomenclatureName.Width = 267;
            // 
            // colPaymentOstatokQty
            // 
            this.colPaymentOstatokQty.FieldName = "OstatokQty";
            this.colPaymentOstatokQty.Name = "jv9nhEnPwH";
            this.colPaymentOstatokQty.Visible = true;
            this.colPaymentOstatokQty.VisibleIndex = 4;
            this.colPaymentOstatokQty.Width = 215;
            // 
            // colPaymentFirstQty
            // 
            this.colPaymentFirstQty.DisplayFormat.FormatString = "n3";
            this.colPaymentFirstQty.DisplayFormat.FormatType = global::DevExpress.Utils.FormatType.Numeric;
            this.colPaymentFirstQty.FieldName = "FirstQty";
            this.colPaymentFirstQty.Name = "eE3nKNgjWA";
            this.colPaymentFirstQty.Visible = true;
            this.colPaymentFirstQty.VisibleIndex = 1;
            this.colPaymentFirstQty.Width = 69;
            // 
            // colPaymentTotalSum
            // 
            this.colPaymentTotalSum.AppearanceCell.Font = new global::System.Drawing.Font("Tahoma", 12F, global::System.Drawing.FontStyle.Bold);
            this.colPaymentTotalSum.AppearanceCell.Options.UseFont = true;
            this.colPaymentTotalSum.DisplayFormat.FormatString = "n2";
            this.colPaymentTotalSum.DisplayFormat.FormatType = global::DevExpress.Utils.FormatType.Numeric;
            this.colPaymentTotalSum.FieldName = "TotalSum";
            this.colPaymentTotalSum.Name = "UXrngBmtKe";
            this.colPaymentTotalSum.Visible = true;
            this.colPaymentTotalSum.VisibleIndex = 2;
            this.colPaymentTotalSum.Width = 103;
            // 
            // colPaymentSku
            // 
            this.colPaymentSku.FieldName = "Sku";
            this.colPaymentSku.Name = "cp2n8tteVO";
            this.colPaymentSku.Visible = true;
            this.colPaymentSku.VisibleIndex = 5;
            // 
            // colPaymentQty
            // 
            this.colPaymentQty.FieldName = "Qty";
            this.colPaymentQty.Name = "UBOnetbkZa";
            this.colPaymentQty.Visible = true;
            this.colPaymentQty.VisibleIndex = 3;
            this.colPaymentQty.Width = 86;
            // 
            // colPaymentRowTotalSum
            // 
            this.colPaymentRowTotalSum.FieldName = "RowTotalSum";
            this.colPaymentRowTotalSum.Name = "WE8nFuwyU2";
            this.colPaymentRowTotalSum.Visible = true;
            this.colPaymentRowTotalSum.VisibleIndex = 6;
            this.colPaymentRowTotalSum.Width = 110;
            // 
            // colPaymentTransferStr
            // 
            this.colPaymentTransferStr.FieldName = "TransferStr";
            this.colPaymentTransferStr.Name = "E77naQiXcr";
            this.colPaymentTransferStr.Visible = true;
            this.colPaymentTransferStr.VisibleIndex = 7;
            this.colPaymentTransferStr.Width = 101;
            // 
            // colPaymentCardNumber
            // 
            this.colPaymentCardNumber.FieldName = "CardNumber";
            this.colPaymentCardNumber.Name = "vR3nkHAZ4M";
            this.colPaymentCardNumber.Visible = true;
            this.colPaymentCardNumber.VisibleIndex = 8;
            this.colPaymentCardNumber.Width = 114;
            // 
            // colPaymentAcquiringCommission
            // 
            this.colPaymentAcquiringCommission.DisplayFormat.FormatString = "n2";
            this.colPaymentAcquiringCommission.DisplayFormat.FormatType = global::DevExpress.Utils.FormatType.Numeric;
            this.colPaymentAcquiringCommission.FieldName = "AcquiringCommission";
            this.colPaymentAcquiringCommission.Name = "lrTn5NYmoQ";
            this.colPaymentAcquiringCommission.Visible = true;
            this.colPaymentAcquiringCommission.VisibleIndex = 9;
            this.colPaymentAcquiringCommission.Width = 130;
            // 
            // colPaymentTotalPrice
            // 
            this.colPaymentTotalPrice.DisplayFormat.FormatString = "n2";
            this.colPaymentTotalPrice.DisplayFormat.FormatType = global::DevExpress.Utils.FormatType.Numeric;
            this.colPaymentTotalPrice.FieldName = "TotalPrice";
            this.colPaymentTotalPrice.Name = "L7vnLKJFxG";
            this.colPaymentTotalPrice.Visible = true;
            this.colPaymentTotalPrice.VisibleIndex = 10;
            this.colPaymentTotalPrice.Width = 130;
            // 
            // colPaymentTotalPrice2
            // 
            this.colPaymentTotalPrice2.DisplayFormat.FormatString = "n2";
            this.colPaymentTotalPrice2.DisplayFormat.FormatType = global::DevExpress.Utils.FormatType.Numeric;
            this.colPaymentTotalPrice2.FieldName = "TotalPrice";
            this.colPaymentTotalPrice2.Name = "eGnnx2vjDH";
            this.colPaymentTotalPrice2.Visible = true;
            this.colPaymentTotalPrice2.VisibleIndex = 11;
            // 
            // colPaymentTotalCashBack
            // 
            this.colPaymentTotalCashBack.DisplayFormat.FormatString = "n2";
            this.colPaymentTotalCashBack.DisplayFormat.FormatType = global::DevExpress.Utils.FormatType.Numeric;
            this.colPaymentTotalCashBack.FieldName = "TotalCashBack";
            this.colPaymentTotalCashBack.Name = "c7bnlQILyq";
            this.colPaymentTotalCashBack.OptionsColumn.ReadOnly = true;
            this.colPaymentTotalCashBack.Visible = true;
            this.colPaymentTotalCashBack.VisibleIndex = 12;
            this.colPaymentTotalCashBack.Width = 82;
            // 
            // panelControlFooter
            // 
            this.panelControlFooter.Controls.Add(this.simpleButtonClearCheck);
            this.panelControlFooter.Controls.Add(this.checkButtonToggle);
            this.panelControlFooter.Controls.Add(this.labelControlConsultant);
            this.panelControlFooter.Controls.Add(this.labelControlTabsNumber);
            this.panelControlFooter.Location = new global::System.Drawing.Point(2, 892);
            this.panelControlFooter.MaximumSize = new global::System.Drawing.Size(0, 30);
            this.panelControlFooter.MinimumSize = new global::System.Drawing.Size(0, 30);
            this.panelControlFooter.Name = "cyPn2At0Tt";
            this.panelControlFooter.Size = new global::System.Drawing.Size(1231, 30);
            this.panelControlFooter.TabIndex = 3;
            // 
            // simpleButtonClearCheck
            // 
            this.simpleButtonClearCheck.Dock = global::System.Windows.Forms.DockStyle.Right;
            this.simpleButtonClearCheck.ImageOptions.Image = ((global::System.Drawing.Image)(resources.GetObject("vMYzxhMwWb.ImageOptions.Image")));
            this.simpleButtonClearCheck.Location = new global::System.Drawing.Point(1027, 2);
            this.simpleButtonClearCheck.Name = "vMYzxhMwWb";
            this.simpleButtonClearCheck.Size = new global::System.Drawing.Size(176, 26);
            this.simpleButtonClearCheck.TabIndex = 4;
            this.simpleButtonClearCheck.Text = "Очистить чек";
            this.simpleButtonClearCheck.Click += new global::System.EventHandler(this.simpleButton3_Click);
            // 
            // checkButtonToggle
            // 
            this.checkButtonToggle.Dock = global::System.Windows.Forms.DockStyle.Right;
            this.checkButtonToggle.ImageOptions.Image = ((global::System.Drawing.Image)(resources.GetObject("kuMnwZ0Zog.ImageOptions.Image")));
            this.checkButtonToggle.ImageOptions.Location = global::DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.checkButtonToggle.Location = new global::System.Drawing.Point(1203, 2);
            this.checkButtonToggle.Name = "kuMnwZ0Zog";
            this.checkButtonToggle.Size = new global::System.Drawing.Size(26, 26);
            this.checkButtonToggle.TabIndex = 2;
            this.checkButtonToggle.CheckedChanged += new global::System.EventHandler(this.RecommendationCheckButton_CheckedChanged);
            // 
            // labelControlConsultant
            // 
            this.labelControlConsultant.Appearance.Font = new global::System.Drawing.Font("Tahoma", 12F, global::System.Drawing.FontStyle.Bold);
            this.labelControlConsultant.Appearance.Options.UseFont = true;
            this.labelControlConsultant.DataBindings.Add(new global::System.Windows.Forms.Binding("Text", this.saleDetailViewModelBindingSource, "ConsultantName", true));
            this.labelControlConsultant.Location = new global::System.Drawing.Point(25, 6);
            this.labelControlConsultant.Name = "V4hn3BaxZt";
            this.labelControlConsultant.Size = new global::System.Drawing.Size(132, 19);
            this.labelControlConsultant.TabIndex = 1;
            this.labelControlConsultant.Text = "Консультант шарик";
            // 
            // labelControlTabsNumber
            // 
            this.labelControlTabsNumber.Appearance.BackColor = global::System.Drawing.Color.Yellow;
            this.labelControlTabsNumber.Appearance.Font = new global::System.Drawing.Font("Tahoma", 14F, global::System.Drawing.FontStyle.Bold);
            this.labelControlTabsNumber.Appearance.ForeColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.labelControlTabsNumber.Appearance.Options.UseBackColor = true;
            this.labelControlTabsNumber.Appearance.Options.UseFont = true;
            this.labelControlTabsNumber.Appearance.Options.UseForeColor = true;
            this.labelControlTabsNumber.DataBindings.Add(new global::System.Windows.Forms.Binding("Text", this.saleDetailViewModelBindingSource, "DisplayText", true));
            this.labelControlTabsNumber.Location = new global::System.Drawing.Point(758, 1);
            this.labelControlTabsNumber.Name = "EcDnvD0S56";
            this.labelControlTabsNumber.Padding = new global::System.Windows.Forms.Padding(2);
            this.labelControlTabsNumber.Size = new global::System.Drawing.Size(79, 27);
            this.labelControlTabsNumber.TabIndex = 0;
            this.labelControlTabsNumber.Text = "Таб номер";
            // 
            // layoutControlRoot
            // 
            this.layoutControlRoot.EnableIndentsWithoutBorders = global::DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlRoot.GroupBordersVisible = false;
            this.layoutControlRoot.Items.AddRange(new global::DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.layoutControlItem2,
            this.layoutControlItem4,
            this.splitterItem1,
            this.layoutControlGroup2});
            this.layoutControlRoot.Name = "Root";
            this.layoutControlRoot.Padding = new global::DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlRoot.Size = new global::System.Drawing.Size(1235, 924);
            this.layoutControlRoot.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.gridControlSaleDetail;
            this.layoutControlItem1.Location = new global::System.Drawing.Point(0, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Padding = new global::DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlItem1.Size = new global::System.Drawing.Size(633, 890);
            this.layoutControlItem1.TextSize = new global::System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.panelControlFooter;
            this.layoutControlItem2.Location = new global::System.Drawing.Point(0, 890);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new global::System.Drawing.Size(1235, 34);
            this.layoutControlItem2.TextSize = new global::System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextVisible = false;
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.gridControlPayments;
            this.layoutControlItem4.Location = new global::System.Drawing.Point(1130, 0);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new global::System.Drawing.Size(105, 890);
            this.layoutControlItem4.TextSize = new global::System.Drawing.Size(0, 0);
            this.layoutControlItem4.TextVisible = false;
            // 
            // splitterItem1
            // 
            this.splitterItem1.AllowHotTrack = true;
            this.splitterItem1.Location = new global::System.Drawing.Point(633, 0);
            this.splitterItem1.Name = "splitterItem1";
            this.splitterItem1.Size = new global::System.Drawing.Size(10, 890);
            // 
            // layoutControlGroup2
            // 
            this.layoutControlGroup2.CaptionImageOptions.Image = ((global::System.Drawing.Image)(resources.GetObject("WMrzYX6bV8.CaptionImageOptions.Image")));
            this.layoutControlGroup2.Items.AddRange(new global::DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem5,
            this.layoutControlItem6,
            this.emptySpaceItem1,
            this.layoutControlItemIdentification,
            this.layoutControlItemSave});
            this.layoutControlGroup2.Location = new global::System.Drawing.Point(643, 0);
            this.layoutControlGroup2.Name = "layoutControlGroup2";
            this.layoutControlGroup2.Padding = new global::DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup2.Size = new global::System.Drawing.Size(487, 890);
            this.layoutControlGroup2.Text = "Платежи";
            this.layoutControlGroup2.Visibility = global::DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.gridControlSalers;
            this.layoutControlItem5.Location = new global::System.Drawing.Point(0, 38);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new global::System.Drawing.Size(481, 821);
            this.layoutControlItem5.TextSize = new global::System.Drawing.Size(0, 0);
            this.layoutControlItem5.TextVisible = false;
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.radioGroupMode;
            this.layoutControlItem6.Location = new global::System.Drawing.Point(0, 0);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Size = new global::System.Drawing.Size(156, 38);
            this.layoutControlItem6.Text = "Режим работы кассы";
            this.layoutControlItem6.TextSize = new global::System.Drawing.Size(0, 0);
            this.layoutControlItem6.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.Location = new global::System.Drawing.Point(261, 0);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new global::System.Drawing.Size(106, 38);
            this.emptySpaceItem1.TextSize = new global::System.Drawing.Size(0, 0);
            // 
            // layoutControlItemIdentification
            // 
            this.layoutControlItemIdentification.ContentVertAlignment = global::DevExpress.Utils.VertAlignment.Center;
            this.layoutControlItemIdentification.Control = this.checkEditIdentification;
            this.layoutControlItemIdentification.Location = new global::System.Drawing.Point(156, 0);
            this.layoutControlItemIdentification.Name = "layoutControlItem465465455";
            this.layoutControlItemIdentification.Size = new global::System.Drawing.Size(105, 38);
            this.layoutControlItemIdentification.TextSize = new global::System.Drawing.Size(0, 0);
            this.layoutControlItemIdentification.TextVisible = false;
            // 
            // layoutControlItemSave
            // 
            this.layoutControlItemSave.ContentVertAlignment = global::DevExpress.Utils.VertAlignment.Center;
            this.layoutControlItemSave.Control = this.simpleButtonSave;
            this.layoutControlItemSave.Location = new global::System.Drawing.Point(367, 0);
            this.layoutControlItemSave.Name = "layoutControlItem1231315451";
            this.layoutControlItemSave.Size = new global::System.Drawing.Size(114, 38);
            this.layoutControlItemSave.TextSize = new global::System.Drawing.Size(0, 0);
            this.layoutControlItemSave.TextVisible = false;
            // 
            // SaleDetailForm
            // 
            this.AutoScaleDimensions = new global::System.Drawing.SizeF(9F, 19F);
            this.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new global::System.Drawing.Size(1384, 928);
            this.Controls.Add(this.panelControlMain);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.DataBindings.Add(new global::System.Windows.Forms.Binding("Text", this.saleDetailViewModelBindingSource, "DisplayText", true));
            this.IconOptions.Icon = ((global::System.Drawing.Icon)(resources.GetObject("SaleDetailForm.IconOptions.Icon")));
            this.KeyPreview = true;
            this.Name = "SaleDetailForm";
            this.Text = "Онлайн-Продажа";
            this.FormClosing += new global::System.Windows.Forms.FormClosingEventHandler(this.SaleDetailView_FormClosing);
            ((global::System.ComponentModel.ISupportInitialize)(this.saleDetailViewModelBindingSource)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.gridControlSaleDetail)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.itemsBindingSource)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEditDelete)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEditIsDelete)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.panelControlMain)).EndInit();
            this.panelControlMain.ResumeLayout(false);
            ((global::System.ComponentModel.ISupportInitialize)(this.layoutControl2)).EndInit();
            this.layoutControl2.ResumeLayout(false);
            ((global::System.ComponentModel.ISupportInitialize)(this.checkEditIdentification.Properties)).EndInit();
            // Items of the sale the form's code uses: payment and its card/online ways, the other actions,
            // the recommendations panel and the columns it shows or hides.
            global::DevExpress.XtraBars.BarLargeButtonItem Item(string caption, global::DevExpress.XtraBars.ItemClickEventHandler click)
            {
                var item = new global::DevExpress.XtraBars.BarLargeButtonItem { Caption = caption };
                if (click != null)
                    item.ItemClick += click;
                this.barManager.Items.Add(item);
                return item;
            }
            this.payment = Item("Оплата", null);
            this.save = Item("Отложить", this.barPaymentDelay_ItemClick);
            this.printChequeAndSave = Item("Печать чека", null);
            this.skipTakePayment = Item("Без оплаты", null);
            this.addPromotion = Item("Скидка на все товары", this.OnbarButtonItem1Click);
            this.prescriptionInfo = Item("Рецепт", this.prescriptionInfo_ItemClick);
            this.addRecipe = Item("Рецепт DMED", this.simpleButton1_Click);
            this.showRecommendations = Item("Рекомендации", this.bar_Recommendation_ItemClick);
            this.refreshReccomendations = Item("Обновить", this.barItem4_ItemClick_1);
            this.barLinkContainerItem1 = new global::DevExpress.XtraBars.BarLinkContainerItem { Caption = "Оплата картой" };
            foreach (var way in new[] { Item("Uzcard", this.online_ItemClick), Item("Humo", this.barHumoPayByCard_ItemClick), Item("Humo (терминал)", this.barHumo_ItemClick), Item("Uzum", this.barUzum_ItemClick), Item("Yandex", null), Item("Бонусами UDS", this.oplataBonusom_ItemClick), Item("Онлайн-оплата", this.bar_AddOnlinePayment_ItemClick) })
                this.barLinkContainerItem1.LinksPersistInfo.Add(new global::DevExpress.XtraBars.LinkPersistInfo(way));
            this.barTools.LinksPersistInfo.AddRange(new global::DevExpress.XtraBars.LinkPersistInfo[] {
            new global::DevExpress.XtraBars.LinkPersistInfo(this.payment, true), new global::DevExpress.XtraBars.LinkPersistInfo(this.barLinkContainerItem1), new global::DevExpress.XtraBars.LinkPersistInfo(this.save),
            new global::DevExpress.XtraBars.LinkPersistInfo(this.printChequeAndSave), new global::DevExpress.XtraBars.LinkPersistInfo(this.skipTakePayment), new global::DevExpress.XtraBars.LinkPersistInfo(this.addPromotion),
            new global::DevExpress.XtraBars.LinkPersistInfo(this.prescriptionInfo), new global::DevExpress.XtraBars.LinkPersistInfo(this.addRecipe), new global::DevExpress.XtraBars.LinkPersistInfo(this.showRecommendations),
            new global::DevExpress.XtraBars.LinkPersistInfo(this.refreshReccomendations), new global::DevExpress.XtraBars.LinkPersistInfo(Item("Перемещение в филиал", this.bar_MoveOut_ItemClick)),
            new global::DevExpress.XtraBars.LinkPersistInfo(Item("Сканировать маркировку", this.barItem1_ItemClick_1)), new global::DevExpress.XtraBars.LinkPersistInfo(Item("Брак", null))});
            global::DevExpress.XtraGrid.Columns.GridColumn Col(string field, string caption)
            {
                var column = new global::DevExpress.XtraGrid.Columns.GridColumn { FieldName = field, Caption = caption, Visible = true };
                this.gridView1.Columns.Add(column);
                return column;
            }
            this.colSalePriceWithoutPromotionInfo = Col("SalePrice", "Цена без акции");
            this.colPromotionApplies = Col("", "Акция");
            this.colPromotionPriceWithoutPromotion = Col("", "Цена без акции");
            this.colPromotionPriceWithPromotion = Col("", "Цена по акции");
            this.colTaxesAmount = Col("VATAmount", "Налоги");
            this.colErrorLog = Col("", "Ошибка");
            this.colMELDEVIOState = Col("", "Состояние MELDEVIO");
            this.colMELDEVIOCheckUrl = Col("", "Чек MELDEVIO");
            this.gridView2 = this.gridViewPayments;
            this.recommendationsGridView = new global::DevExpress.XtraGrid.Views.Grid.GridView();
            this.showRecomendation = this.checkButtonToggle;
            this.groupRecommendations = new global::DevExpress.XtraLayout.LayoutControlItem();
            ((global::System.ComponentModel.ISupportInitialize)(this.barManager)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.radioGroupMode.Properties)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.gridControlSalers)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.listSalerBindingSource)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.gridViewSalers)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.gridControlPayments)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.listSalePaymentBindingSource)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.gridViewPayments)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.panelControlFooter)).EndInit();
            this.panelControlFooter.ResumeLayout(false);
            this.panelControlFooter.PerformLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.layoutControlRoot)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.splitterItem1)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.layoutControlItemIdentification)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.layoutControlItemSave)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        // Controls of the designer that no other part of the form declares.
        private global::DevExpress.XtraBars.Bar barTools;
        private global::DevExpress.XtraBars.BarButtonItem barButtonRemains, barButtonUpdateReserves;
        private global::DevExpress.XtraBars.BarLargeButtonItem barButtonAbout, barButtonChangeCashier, barButtonConfirmSale, barButtonEmpty, barButtonFask, barButtonFiscalCheck, barButtonLogin, barButtonNdsParameter, barButtonPrint, barButtonSave, barButtonTest, barButtonTestPrint, barButtonTukhan, barButtonUpdateBarcode;
        private global::DevExpress.XtraBars.BarLinkContainerItem barLinkContainerEFaktura;
        private global::DevExpress.XtraBars.BarManager barManager;
        private global::DevExpress.XtraEditors.CheckButton checkButtonToggle;
        private global::DevExpress.XtraEditors.CheckEdit checkEditIdentification;
        private global::DevExpress.XtraEditors.LabelControl labelControlConsultant, labelControlTabsNumber;
        private global::DevExpress.XtraEditors.PanelControl panelControlFooter, panelControlMain;
        private global::DevExpress.XtraEditors.RadioGroup radioGroupMode;
        private global::DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repositoryItemButtonEditDelete;
        private global::DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEditIsDelete;
        private global::DevExpress.XtraEditors.SimpleButton simpleButtonClearCheck, simpleButtonSave;
        private global::DevExpress.XtraGrid.Columns.GridColumn colBcinfo, colCountInProduct, colDelete, colDiscountAmount, colFirstQty, colIsDelete, colManufacturerName, colNdsAmount, colNomenclatureName, colOriginalPrice, colOstatokQty, colPaymentAcquiringCommission, colPaymentCardNumber, colPaymentFirstQty, colPaymentNomenclatureName, colPaymentOstatokQty, colPaymentQty, colPaymentRowTotalSum, colPaymentSku, colPaymentSum, colPaymentTotalCashBack, colPaymentTotalPrice, colPaymentTotalPrice2, colPaymentTotalSum, colPaymentTransferStr, colPriceNds, colPriceNoNds, colPriceWithMargin, colQty, colRowMargin, colRowNumber, colSalerClientName, colSalerConsultantName, colSalerConsultantUID, colSalerCreateDateTime, colSalerCreateUser, colSalerDiscountId, colSalerDiscountName, colSalerIsReturn, colSalerNdsAmount, colSalerNdsPercent, colSalerNdsTotalSum, colSalerQty, colSalerQtyPosition, colSalerQtyShopPosition, colSalerQtyShopping, colSalerQtys, colSalerRowNumber, colSalerSaleId, colSalerSaleResult, colSalerServerTime, colSalerShopping, colSalerSmsSetting, colSalerTabsNumber, colSalerTotalMargin, colSalerTotalMarginPersent, colSalerTotalSumWithMargin, colSalerTotalSumm, colSalerTotalSummaWithoutNds, colSku, colTimerMargin, colTotalPrice, colTotalPriceWithMargin, colTotalSum;
        private global::DevExpress.XtraGrid.GridControl gridControlPayments, gridControlSaleDetail, gridControlSalers;
        private global::DevExpress.XtraGrid.Views.Grid.GridView gridViewPayments, gridViewSalers;
        private global::DevExpress.XtraLayout.LayoutControl layoutControl2;
        private global::DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2, layoutControlRoot;
        private global::DevExpress.XtraLayout.LayoutControlItem layoutControlItemIdentification, layoutControlItemSave;
        private global::System.Windows.Forms.BindingSource listSalePaymentBindingSource, listSalerBindingSource;
    }
}
