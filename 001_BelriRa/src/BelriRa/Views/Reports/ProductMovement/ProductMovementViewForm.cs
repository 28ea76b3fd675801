using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BelriRa.Views.RestView;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraDataLayout;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraLayout;
using LanvoLix.Models;
using NordaRo.Helpers;

namespace BelriRa.Views.Reports.ProductMovement;

public class ProductMovementViewForm : BaseForm
{
    readonly ProductMovementViewModel viewModel;

    public ProductMovementViewForm()
    {
        InitializeComponent();

        viewModel = new ProductMovementViewModel(this);
        // The designer sets only the view model type on bindingSource; the live instance is set
        // here, after the view model exists.
        bindingSource.DataSource = viewModel;

        WindowState = FormWindowState.Maximized;

        // The formatter is built only for its effect on gridView; the instance itself is not kept.
#if LEFTOUT // SearchInItemFormatter exists in no file
        _ = new SearchInItemFormatter(gridView, "18000");
#endif
    }

    private void btnSearch_Click(object sender, EventArgs e)
    {
        try
        {
            LoadSearchData();
        }
        catch (Exception ex)
        {
            ex.ShowError();
        }
    }

    void LoadSearchData()
    {
        // Commit pending edits on resBindingSource, which the date editors bind to, so the view
        // model holds the current dates before LoadItems runs.
        resBindingSource.EndEdit();

        // Capture the focused product before reloading, so the view model knows which item was
        // selected.
        viewModel.CurrentItem = (RestModel)gridView.GetFocusedRow();

        LoadData(viewModel.LoadItems);
    }

    /// <summary>
    /// This handler is wired to the product grid's KeyUp, so moving rows with the keyboard reloads
    /// the batch operations for the newly focused row.
    /// </summary>
    private void txtBarCode_KeyUp(object sender, KeyEventArgs e)
    {
        try
        {
            viewModel.CurrentItem = (RestModel)gridView.GetFocusedRow();

            viewModel.LoadBatchOperations();
        }
        catch (Exception ex)
        {
            ex.ShowError();
        }
    }

    private void searchTextBox_KeyDown(object sender, KeyEventArgs e)
    {
        if (e.KeyCode == Keys.Down)
        {
            // The Down key moves focus from the search box to the product grid, clearing the box's
            // item list first.
            searchTextBox.Properties.Items.Clear();
            productGridView.Focus();
        }
    }

    private void gridView_KeyDown(object sender, KeyEventArgs e)
    {
        // This handler is attached to the form's KeyDown with KeyPreview on, so Escape returns
        // focus to the search box from any control.
        if (e.KeyCode == Keys.Escape)
        {
            searchTextBox.Focus();
        }
    }

    /// <summary>
    /// This handler is also wired to the product grid's Click. It reads the focused row from
    /// gridView, the grid's main view.
    /// </summary>
    private void productGridView_FocusedRowChanged(object sender, System.EventArgs e)
    {
        try
        {
            viewModel.CurrentItem = (RestModel)gridView.GetFocusedRow();

            viewModel.LoadBatchOperations();
        }
        catch (Exception ex)
        {
            ex.ShowError();
        }
    }

    private void btExportToExsel_Click(object sender, EventArgs e)
    {
        try
        {
            var local = new SaveFileDialog
            {
                Filter = RenriRenResources.Strings.ProductMovementViewForm_btExportToExsel_Click_Excel_files_____xls___xlsx___xlsx__SL_,
                FileName = RenriRenResources.Strings.ProductMovementViewForm_btExportToExsel_Click_ProductMovement____DateTime_Now_ToFileTime__xlsx
            };
            
            if (local.ShowDialog() == DialogResult.OK)
            {
                // This exports what the product grid shows. The batch operations grid is not
                // included.
                productGridView.ExportToXlsx(local.FileName);
            }
        }
        catch (Exception ex)
        {
            ex.ShowError();
        }
    }

    private void toDate_KeyUp(object sender, KeyEventArgs e)
    {
        try
        {
            if (e.KeyCode == Keys.Return)
            {
                // DoValidate commits typed text to EditValue before the search reads the date
                // through the binding.
                toDate.DoValidate();
                LoadSearchData();
            }
        }
        catch (Exception ex)
        {
            ex.ShowError();
        }
    }

    private void fromDate_KeyUp(object sender, KeyEventArgs e)
    {
        try
        {
            if (e.KeyCode == Keys.Return)
            {
                // DoValidate commits typed text to EditValue before the search reads the date
                // through the binding.
                fromDate.DoValidate();
                LoadSearchData();
            }
        }
        catch (Exception ex)
        {
            ex.ShowError();
        }
    }

    /// <summary>
    /// This handler is wired to the document link's Click. Only RestImport documents open a web
    /// page, built from the app domain and the document id.
    /// </summary>
    private void gridView1_DoubleClick(object sender, System.EventArgs e)
    {
        var doc = (BatchOperationModel) gridView1.GetFocusedRow();
        if (doc.DocType == DocType.BeginBalance)
        {
            System.Diagnostics.Process.Start($"https://{AppStateManager.Domain}/document/{doc.DocId}");
        }
    }

    private void linkLabel1_Click(object sender, EventArgs e)
    {
        // Opens the reports page on the same domain used for document links.
        System.Diagnostics.Process.Start("https://" + AppStateManager.Domain +"/reports");
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        components = new System.ComponentModel.Container();
        var resources = new ComponentResourceManager(typeof(ProductMovementViewForm));
        bindingSource = new BindingSource(components);
        dataLayoutControl1 = new DataLayoutControl();
        productGridView = new GridControl();
        itemsBindingSource = new BindingSource(components);
        gridView = new GridView();
        itemColumn1 = new GridColumn();
        itemColumn2 = new GridColumn();
        itemColumn3 = new GridColumn();
        itemColumn4 = new GridColumn();
        itemColumn5 = new GridColumn();
        itemColumn6 = new GridColumn();
        itemColumn7 = new GridColumn();
        itemColumn8 = new GridColumn();
        itemColumn9 = new GridColumn();
        itemColumn10 = new GridColumn();
        itemColumn11 = new GridColumn();
        itemColumn12 = new GridColumn();
        itemColumn13 = new GridColumn();
        itemColumn14 = new GridColumn();
        itemColumn15 = new GridColumn();
        itemColumn16 = new GridColumn();
        itemColumn17 = new GridColumn();
        btExportToExsel = new SimpleButton();
        searchTextBox = new SearchControl();
        btnSearch = new SimpleButton();
        batchGridControl = new GridControl();
        batchOperationsBindingSource = new BindingSource(components);
        gridView1 = new GridView();
        batchColumn1 = new GridColumn();
        batchColumn2 = new GridColumn();
        batchColumn3 = new GridColumn();
        batchColumn4 = new GridColumn();
        batchColumn5 = new GridColumn();
        batchColumn6 = new GridColumn();
        batchColumn7 = new GridColumn();
        batchColumn8 = new GridColumn();
        batchColumn9 = new GridColumn();
        batchColumn10 = new GridColumn();
        batchColumn11 = new GridColumn();
        batchColumn12 = new GridColumn();
        batchColumn13 = new GridColumn();
        batchColumn14 = new GridColumn();
        docLinkRepositoryItem = new RepositoryItemHyperLinkEdit();
        nameTextEdit = new TextEdit();
        resBindingSource = new BindingSource(components);
        toDate = new DateEdit();
        fromDate = new DateEdit();
        nameItem = new LayoutControlItem();
        rootGroup = new LayoutControlGroup();
        mainGroup = new LayoutControlGroup();
        toDateItem = new LayoutControlItem();
        fromDateItem = new LayoutControlItem();
        splitterItem1 = new SplitterItem();
        searchButtonItem = new LayoutControlItem();
        batchGridItem = new LayoutControlItem();
        itemsGroup = new LayoutControlGroup();
        searchItem = new LayoutControlItem();
        emptySpaceItem1 = new EmptySpaceItem();
        productGridItem = new LayoutControlItem();
        exportButtonItem = new LayoutControlItem();
        linkLabel1 = new LinkLabel();
        linkLabelItem = new LayoutControlItem();
        ((ISupportInitialize)bindingSource).BeginInit();
        ((ISupportInitialize)dataLayoutControl1).BeginInit();
        dataLayoutControl1.SuspendLayout();
        ((ISupportInitialize)productGridView).BeginInit();
        ((ISupportInitialize)itemsBindingSource).BeginInit();
        ((ISupportInitialize)gridView).BeginInit();
        ((ISupportInitialize)searchTextBox.Properties).BeginInit();
        ((ISupportInitialize)batchGridControl).BeginInit();
        ((ISupportInitialize)batchOperationsBindingSource).BeginInit();
        ((ISupportInitialize)gridView1).BeginInit();
        ((ISupportInitialize)docLinkRepositoryItem).BeginInit();
        ((ISupportInitialize)nameTextEdit.Properties).BeginInit();
        ((ISupportInitialize)resBindingSource).BeginInit();
        ((ISupportInitialize)toDate.Properties.CalendarTimeProperties).BeginInit();
        ((ISupportInitialize)toDate.Properties).BeginInit();
        ((ISupportInitialize)fromDate.Properties.CalendarTimeProperties).BeginInit();
        ((ISupportInitialize)fromDate.Properties).BeginInit();
        ((ISupportInitialize)nameItem).BeginInit();
        ((ISupportInitialize)rootGroup).BeginInit();
        ((ISupportInitialize)mainGroup).BeginInit();
        ((ISupportInitialize)toDateItem).BeginInit();
        ((ISupportInitialize)fromDateItem).BeginInit();
        ((ISupportInitialize)splitterItem1).BeginInit();
        ((ISupportInitialize)searchButtonItem).BeginInit();
        ((ISupportInitialize)batchGridItem).BeginInit();
        ((ISupportInitialize)itemsGroup).BeginInit();
        ((ISupportInitialize)searchItem).BeginInit();
        ((ISupportInitialize)emptySpaceItem1).BeginInit();
        ((ISupportInitialize)productGridItem).BeginInit();
        ((ISupportInitialize)exportButtonItem).BeginInit();
        ((ISupportInitialize)linkLabelItem).BeginInit();
        SuspendLayout();

        bindingSource.DataSource = typeof(ProductMovementViewModel);

        dataLayoutControl1.Controls.Add(linkLabel1);
        dataLayoutControl1.Controls.Add(productGridView);
        dataLayoutControl1.Controls.Add(btExportToExsel);
        dataLayoutControl1.Controls.Add(searchTextBox);
        dataLayoutControl1.Controls.Add(btnSearch);
        dataLayoutControl1.Controls.Add(batchGridControl);
        dataLayoutControl1.Controls.Add(nameTextEdit);
        dataLayoutControl1.Controls.Add(toDate);
        dataLayoutControl1.Controls.Add(fromDate);
        dataLayoutControl1.DataSource = resBindingSource;
        dataLayoutControl1.Dock = DockStyle.Fill;
        dataLayoutControl1.HiddenItems.AddRange(new BaseLayoutItem[] { nameItem });
        dataLayoutControl1.Location = new Point(0, 0);
        dataLayoutControl1.Name = "dataLayoutControl1";
        dataLayoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new Rectangle(1270, 462, 650, 400);
        dataLayoutControl1.Root = rootGroup;
        dataLayoutControl1.Size = new Size(1235, 678);
        dataLayoutControl1.TabIndex = 0;
        dataLayoutControl1.Text = "dataLayoutControl1";

        productGridView.DataSource = itemsBindingSource;
        productGridView.Location = new Point(24, 84);
        productGridView.MainView = gridView;
        productGridView.Name = "productGridView";
        productGridView.Size = new Size(1187, 247);
        productGridView.TabIndex = 11;
        productGridView.ViewCollection.AddRange(new BaseView[] { gridView });
        productGridView.Click += productGridView_FocusedRowChanged;
        productGridView.KeyUp += txtBarCode_KeyUp;

        itemsBindingSource.DataMember = "";
        itemsBindingSource.DataSource = bindingSource;

        gridView.Columns.AddRange(new GridColumn[] { itemColumn1, itemColumn2, itemColumn3, itemColumn4, itemColumn5, itemColumn6, itemColumn7, itemColumn8, itemColumn9, itemColumn10, itemColumn11, itemColumn12, itemColumn13, itemColumn14, itemColumn15, itemColumn16, itemColumn17 });
        gridView.GridControl = productGridView;
        gridView.Name = "gridView";
        gridView.OptionsBehavior.AllowIncrementalSearch = true;
        gridView.OptionsBehavior.Editable = false;
        gridView.OptionsBehavior.ReadOnly = true;
        gridView.OptionsView.ColumnAutoWidth = false;
        gridView.OptionsView.ShowFooter = true;
        gridView.OptionsView.ShowGroupPanel = false;

        itemColumn1.FieldName = "";
        itemColumn1.Name = "itemColumn1";
        itemColumn1.Visible = true;
        itemColumn1.VisibleIndex = 0;
        itemColumn1.Width = 371;

        itemColumn2.FieldName = "";
        itemColumn2.Name = "itemColumn2";
        itemColumn2.Visible = true;
        itemColumn2.VisibleIndex = 8;
        itemColumn2.Width = 167;

        itemColumn3.Caption = "";
        itemColumn3.DisplayFormat.FormatString = "";
        itemColumn3.DisplayFormat.FormatType = FormatType.Numeric;
        itemColumn3.FieldName = "";
        itemColumn3.Name = "itemColumn3";
        itemColumn3.Visible = true;
        itemColumn3.VisibleIndex = 3;
        itemColumn3.Width = 71;

        itemColumn4.AppearanceCell.Font = new Font("", 12f, FontStyle.Bold);
        itemColumn4.AppearanceCell.Options.UseFont = true;
        itemColumn4.DisplayFormat.FormatString = "";
        itemColumn4.DisplayFormat.FormatType = FormatType.Numeric;
        itemColumn4.FieldName = "";
        itemColumn4.Name = "itemColumn4";
        itemColumn4.Visible = true;
        itemColumn4.VisibleIndex = 4;
        itemColumn4.Width = 76;

        itemColumn5.FieldName = "";
        itemColumn5.Name = "itemColumn5";
        itemColumn5.Visible = true;
        itemColumn5.VisibleIndex = 6;

        itemColumn6.FieldName = "";
        itemColumn6.Name = "itemColumn6";
        itemColumn6.Visible = true;
        itemColumn6.VisibleIndex = 5;
        itemColumn6.Width = 76;

        itemColumn7.FieldName = "";
        itemColumn7.Name = "itemColumn7";
        itemColumn7.Visible = true;
        itemColumn7.VisibleIndex = 10;
        itemColumn7.Width = 110;

        itemColumn8.FieldName = "";
        itemColumn8.Name = "itemColumn8";
        itemColumn8.Visible = true;
        itemColumn8.VisibleIndex = 11;
        itemColumn8.Width = 101;

        itemColumn9.FieldName = "";
        itemColumn9.Name = "itemColumn9";
        itemColumn9.Visible = true;
        itemColumn9.VisibleIndex = 1;
        itemColumn9.Width = 107;

        itemColumn10.DisplayFormat.FormatString = "";
        itemColumn10.DisplayFormat.FormatType = FormatType.Numeric;
        itemColumn10.FieldName = "";
        itemColumn10.Name = "itemColumn10";
        itemColumn10.Visible = true;
        itemColumn10.VisibleIndex = 2;
        itemColumn10.Width = 84;

        itemColumn11.DisplayFormat.FormatString = "";
        itemColumn11.DisplayFormat.FormatType = FormatType.Numeric;
        itemColumn11.FieldName = "";
        itemColumn11.Name = "itemColumn11";
        itemColumn11.Width = 130;

        itemColumn12.DisplayFormat.FormatString = "";
        itemColumn12.DisplayFormat.FormatType = FormatType.Numeric;
        itemColumn12.FieldName = "";
        itemColumn12.Name = "itemColumn12";
        itemColumn12.Visible = true;
        itemColumn12.VisibleIndex = 13;

        itemColumn13.DisplayFormat.FormatString = "";
        itemColumn13.DisplayFormat.FormatType = FormatType.Numeric;
        itemColumn13.FieldName = "";
        itemColumn13.Name = "itemColumn13";
        itemColumn13.OptionsColumn.ReadOnly = true;
        itemColumn13.Width = 82;

        itemColumn14.FieldName = "";
        itemColumn14.Name = "itemColumn14";
        itemColumn14.Visible = true;
        itemColumn14.VisibleIndex = 12;
        itemColumn14.Width = 135;

        itemColumn15.FieldName = "";
        itemColumn15.Name = "itemColumn15";
        itemColumn15.Visible = true;
        itemColumn15.VisibleIndex = 7;
        itemColumn15.Width = 67;

        itemColumn16.FieldName = "";
        itemColumn16.Name = "itemColumn16";
        itemColumn16.Visible = true;
        itemColumn16.VisibleIndex = 9;
        itemColumn16.Width = 158;

        itemColumn17.FieldName = "";
        itemColumn17.Name = "itemColumn17";
        itemColumn17.Visible = true;
        itemColumn17.VisibleIndex = 14;

        btExportToExsel.ImageOptions.Image = (Image)resources.GetObject("btExportToExsel.ImageOptions.Image");
        btExportToExsel.Location = new Point(1123, 12);
        btExportToExsel.MaximumSize = new Size(100, 0);
        btExportToExsel.MinimumSize = new Size(100, 0);
        btExportToExsel.Name = "btExportToExsel";
        btExportToExsel.Size = new Size(100, 24);
        btExportToExsel.StyleController = dataLayoutControl1;
        btExportToExsel.TabIndex = 10;
        btExportToExsel.Text = "";
        btExportToExsel.Click += btExportToExsel_Click;

        searchTextBox.Client = productGridView;
        searchTextBox.Location = new Point(83, 54);
        searchTextBox.Name = "searchTextBox";
        searchTextBox.Properties.Buttons.AddRange(new EditorButton[] { new ClearButton(), new SearchButton() });
        searchTextBox.Properties.Client = productGridView;
        searchTextBox.Properties.FindDelay = 300;
        searchTextBox.Size = new Size(319, 26);
        searchTextBox.StyleController = dataLayoutControl1;
        searchTextBox.TabIndex = 9;
        searchTextBox.KeyDown += searchTextBox_KeyDown;

        btnSearch.ImageOptions.Image = (Image)resources.GetObject("btnSearch.ImageOptions.Image");
        btnSearch.Location = new Point(355, 13);
        btnSearch.MaximumSize = new Size(100, 0);
        btnSearch.MinimumSize = new Size(100, 0);
        btnSearch.Name = "btnSearch";
        btnSearch.Size = new Size(100, 24);
        btnSearch.StyleController = dataLayoutControl1;
        btnSearch.TabIndex = 8;
        btnSearch.Text = "";
        btnSearch.Click += btnSearch_Click;

        batchGridControl.DataSource = batchOperationsBindingSource;
        batchGridControl.Location = new Point(12, 357);
        batchGridControl.MainView = gridView1;
        batchGridControl.Name = "batchGridControl";
        batchGridControl.RepositoryItems.AddRange(new RepositoryItem[] { docLinkRepositoryItem });
        batchGridControl.Size = new Size(1211, 309);
        batchGridControl.TabIndex = 7;
        batchGridControl.ViewCollection.AddRange(new BaseView[] { gridView1 });

        batchOperationsBindingSource.DataMember = "";
        batchOperationsBindingSource.DataSource = bindingSource;

        gridView1.Columns.AddRange(new GridColumn[] { batchColumn1, batchColumn2, batchColumn3, batchColumn4, batchColumn5, batchColumn6, batchColumn7, batchColumn8, batchColumn9, batchColumn10, batchColumn11, batchColumn12, batchColumn13, batchColumn14 });
        gridView1.GridControl = batchGridControl;
        gridView1.Name = "gridView1";
        gridView1.OptionsView.ColumnAutoWidth = false;
        gridView1.OptionsView.ShowFooter = true;
        gridView1.OptionsView.ShowGroupPanel = false;

        batchColumn1.FieldName = "";
        batchColumn1.Name = "batchColumn1";
        batchColumn1.OptionsColumn.AllowEdit = false;
        batchColumn1.OptionsColumn.ReadOnly = true;

        batchColumn2.FieldName = "";
        batchColumn2.Name = "batchColumn2";
        batchColumn2.OptionsColumn.AllowEdit = false;
        batchColumn2.OptionsColumn.ReadOnly = true;
        batchColumn2.Width = 193;

        batchColumn3.FieldName = "";
        batchColumn3.Name = "batchColumn3";
        batchColumn3.OptionsColumn.AllowEdit = false;
        batchColumn3.OptionsColumn.ReadOnly = true;
        batchColumn3.Width = 204;

        batchColumn4.FieldName = "";
        batchColumn4.Name = "batchColumn4";
        batchColumn4.OptionsColumn.AllowEdit = false;
        batchColumn4.OptionsColumn.ReadOnly = true;
        batchColumn4.Summary.AddRange(new GridSummaryItem[] { new GridColumnSummaryItem(SummaryItemType.Sum, "", "") });
        batchColumn4.Visible = true;
        batchColumn4.VisibleIndex = 2;
        batchColumn4.Width = 105;

        batchColumn5.FieldName = "";
        batchColumn5.Name = "batchColumn5";
        batchColumn5.OptionsColumn.AllowEdit = false;
        batchColumn5.OptionsColumn.ReadOnly = true;
        batchColumn5.Width = 125;

        batchColumn6.DisplayFormat.FormatString = "";
        batchColumn6.DisplayFormat.FormatType = FormatType.DateTime;
        batchColumn6.FieldName = "";
        batchColumn6.Name = "batchColumn6";
        batchColumn6.OptionsColumn.AllowEdit = false;
        batchColumn6.OptionsColumn.ReadOnly = true;
        batchColumn6.Summary.AddRange(new GridSummaryItem[] { new GridColumnSummaryItem(SummaryItemType.Count, "", "") });
        batchColumn6.Visible = true;
        batchColumn6.VisibleIndex = 0;
        batchColumn6.Width = 146;

        batchColumn7.DisplayFormat.FormatString = "";
        batchColumn7.DisplayFormat.FormatType = FormatType.DateTime;
        batchColumn7.FieldName = "";
        batchColumn7.Name = "batchColumn7";
        batchColumn7.OptionsColumn.AllowEdit = false;
        batchColumn7.OptionsColumn.ReadOnly = true;
        batchColumn7.Width = 125;

        batchColumn8.FieldName = "";
        batchColumn8.Name = "batchColumn8";
        batchColumn8.OptionsColumn.AllowEdit = false;
        batchColumn8.OptionsColumn.ReadOnly = true;
        batchColumn8.Width = 155;

        batchColumn9.FieldName = "";
        batchColumn9.Name = "batchColumn9";
        batchColumn9.OptionsColumn.AllowEdit = false;
        batchColumn9.OptionsColumn.ReadOnly = true;

        batchColumn10.FieldName = "";
        batchColumn10.Name = "batchColumn10";
        batchColumn10.OptionsColumn.AllowEdit = false;
        batchColumn10.OptionsColumn.ReadOnly = true;
        batchColumn10.Visible = true;
        batchColumn10.VisibleIndex = 3;
        batchColumn10.Width = 119;

        batchColumn11.FieldName = "";
        batchColumn11.Name = "batchColumn11";
        batchColumn11.Visible = true;
        batchColumn11.VisibleIndex = 4;
        batchColumn11.Width = 412;

        batchColumn12.FieldName = "";
        batchColumn12.Name = "batchColumn12";
        batchColumn12.OptionsColumn.AllowEdit = false;
        batchColumn12.OptionsColumn.ReadOnly = true;

        batchColumn13.FieldName = "";
        batchColumn13.Name = "batchColumn13";
        batchColumn13.OptionsColumn.AllowEdit = false;
        batchColumn13.OptionsColumn.ReadOnly = true;
        batchColumn13.Visible = true;
        batchColumn13.VisibleIndex = 5;
        batchColumn13.Width = 288;

        batchColumn14.FieldName = "";
        batchColumn14.Name = "batchColumn14";
        batchColumn14.OptionsColumn.AllowEdit = false;
        batchColumn14.OptionsColumn.ReadOnly = true;
        batchColumn14.Visible = true;
        batchColumn14.VisibleIndex = 1;
        batchColumn14.Width = 113;

        docLinkRepositoryItem.AutoHeight = false;
        docLinkRepositoryItem.Name = "docLinkRepositoryItem";
        docLinkRepositoryItem.Click += gridView1_DoubleClick;

        nameTextEdit.DataBindings.Add(new Binding("EditValue", resBindingSource, "", true));
        nameTextEdit.Location = new Point(124, 12);
        nameTextEdit.Name = "nameTextEdit";
        nameTextEdit.Size = new Size(952, 26);
        nameTextEdit.StyleController = dataLayoutControl1;
        nameTextEdit.TabIndex = 4;

        resBindingSource.DataMember = "";
        resBindingSource.DataSource = bindingSource;

        toDate.DataBindings.Add(new Binding("EditValue", resBindingSource, "", true, DataSourceUpdateMode.OnPropertyChanged));
        toDate.EditValue = null;
        toDate.Location = new Point(71, 12);
        toDate.MaximumSize = new Size(120, 0);
        toDate.Name = "toDate";
        toDate.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
        toDate.Properties.CalendarTimeProperties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
        toDate.Size = new Size(120, 26);
        toDate.StyleController = dataLayoutControl1;
        toDate.TabIndex = 5;
        toDate.KeyUp += toDate_KeyUp;

        fromDate.DataBindings.Add(new Binding("EditValue", resBindingSource, "", true, DataSourceUpdateMode.OnPropertyChanged));
        fromDate.EditValue = null;
        fromDate.Location = new Point(231, 12);
        fromDate.MaximumSize = new Size(120, 0);
        fromDate.Name = "fromDate";
        fromDate.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
        fromDate.Properties.CalendarTimeProperties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
        fromDate.Size = new Size(120, 26);
        fromDate.StyleController = dataLayoutControl1;
        fromDate.TabIndex = 6;
        fromDate.KeyUp += fromDate_KeyUp;

        nameItem.Control = nameTextEdit;
        nameItem.Location = new Point(0, 0);
        nameItem.Name = "nameItem";
        nameItem.Size = new Size(1068, 30);
        nameItem.Text = "";
        nameItem.TextSize = new Size(100, 19);

        rootGroup.EnableIndentsWithoutBorders = DefaultBoolean.True;
        rootGroup.GroupBordersVisible = false;
        rootGroup.Items.AddRange(new BaseLayoutItem[] { mainGroup });
        rootGroup.Name = "Root";
        rootGroup.Size = new Size(1235, 678);
        rootGroup.TextVisible = false;

        mainGroup.AllowDrawBackground = false;
        mainGroup.GroupBordersVisible = false;
        mainGroup.Items.AddRange(new BaseLayoutItem[] { toDateItem, fromDateItem, splitterItem1, searchButtonItem, batchGridItem, itemsGroup, exportButtonItem, linkLabelItem });
        mainGroup.Location = new Point(0, 0);
        mainGroup.Name = "mainGroup";
        mainGroup.Size = new Size(1215, 658);

        toDateItem.Control = toDate;
        toDateItem.Location = new Point(0, 0);
        toDateItem.Name = "toDateItem";
        toDateItem.Size = new Size(183, 30);
        toDateItem.Text = "";
        toDateItem.TextSize = new Size(47, 19);

        fromDateItem.Control = fromDate;
        fromDateItem.Location = new Point(183, 0);
        fromDateItem.Name = "fromDateItem";
        fromDateItem.Padding = new DevExpress.XtraLayout.Utils.Padding(15, 2, 2, 2);
        fromDateItem.Size = new Size(160, 30);
        fromDateItem.Text = "";
        fromDateItem.TextAlignMode = TextAlignModeItem.AutoSize;
        fromDateItem.TextSize = new Size(18, 19);
        fromDateItem.TextToControlDistance = 5;

        splitterItem1.AllowHotTrack = true;
        splitterItem1.Location = new Point(0, 335);
        splitterItem1.Name = "splitterItem1";
        splitterItem1.Size = new Size(1215, 10);

        searchButtonItem.ContentVertAlignment = VertAlignment.Center;
        searchButtonItem.Control = btnSearch;
        searchButtonItem.Location = new Point(343, 0);
        searchButtonItem.Name = "searchButtonItem";
        searchButtonItem.Size = new Size(104, 30);
        searchButtonItem.TextSize = new Size(0, 0);
        searchButtonItem.TextVisible = false;

        batchGridItem.Control = batchGridControl;
        batchGridItem.Location = new Point(0, 345);
        batchGridItem.Name = "batchGridItem";
        batchGridItem.Size = new Size(1215, 313);
        batchGridItem.TextSize = new Size(0, 0);
        batchGridItem.TextVisible = false;

        itemsGroup.Items.AddRange(new BaseLayoutItem[] { searchItem, emptySpaceItem1, productGridItem });
        itemsGroup.Location = new Point(0, 30);
        itemsGroup.Name = "itemsGroup";
        itemsGroup.Size = new Size(1215, 305);
        itemsGroup.TextVisible = false;

        searchItem.Control = searchTextBox;
        searchItem.Location = new Point(0, 0);
        searchItem.Name = "searchItem";
        searchItem.Size = new Size(382, 30);
        searchItem.Text = "";
        searchItem.TextSize = new Size(47, 19);

        emptySpaceItem1.AllowHotTrack = false;
        emptySpaceItem1.Location = new Point(382, 0);
        emptySpaceItem1.Name = "emptySpaceItem1";
        emptySpaceItem1.Size = new Size(809, 30);
        emptySpaceItem1.TextSize = new Size(0, 0);

        productGridItem.Control = productGridView;
        productGridItem.Location = new Point(0, 30);
        productGridItem.Name = "productGridItem";
        productGridItem.Size = new Size(1191, 251);
        productGridItem.TextSize = new Size(0, 0);
        productGridItem.TextVisible = false;

        exportButtonItem.Control = btExportToExsel;
        exportButtonItem.Location = new Point(1111, 0);
        exportButtonItem.Name = "exportButtonItem";
        exportButtonItem.Size = new Size(104, 30);
        exportButtonItem.TextSize = new Size(0, 0);
        exportButtonItem.TextVisible = false;

        linkLabel1.Location = new Point(459, 15);
        linkLabel1.Name = "linkLabel1";
        linkLabel1.Size = new Size(650, 20);
        linkLabel1.TabIndex = 12;
        linkLabel1.TabStop = true;
        linkLabel1.Text = "";
        linkLabel1.Click += linkLabel1_Click;

        linkLabelItem.ContentHorzAlignment = HorzAlignment.Center;
        linkLabelItem.ContentVertAlignment = VertAlignment.Center;
        linkLabelItem.Control = linkLabel1;
        linkLabelItem.Location = new Point(447, 0);
        linkLabelItem.Name = "linkLabelItem";
        linkLabelItem.Size = new Size(664, 30);
        linkLabelItem.Text = "";
        linkLabelItem.TextAlignMode = TextAlignModeItem.AutoSize;
        linkLabelItem.TextLocation = Locations.Top;
        linkLabelItem.TextSize = new Size(5, 19);
        linkLabelItem.TextToControlDistance = 5;

        AutoScaleDimensions = new SizeF(9f, 19f);
        AutoScaleMode = AutoScaleMode.Font;
        ClientSize = new Size(1235, 678);
        Controls.Add(dataLayoutControl1);
        IconOptions.Icon = (Icon)resources.GetObject("$this.IconOptions.Icon");
        KeyPreview = true;
        MaximizeBox = true;
        Name = "ProductMovementViewForm";
        Text = RenriRenResources.Strings.ProductMovementViewForm_btExportToExsel_Click_ProductMovement____DateTime_Now_ToFileTime__xlsx;
        KeyDown += gridView_KeyDown;

        ((ISupportInitialize)bindingSource).EndInit();
        ((ISupportInitialize)dataLayoutControl1).EndInit();
        dataLayoutControl1.ResumeLayout(false);
        ((ISupportInitialize)productGridView).EndInit();
        ((ISupportInitialize)itemsBindingSource).EndInit();
        ((ISupportInitialize)gridView).EndInit();
        ((ISupportInitialize)searchTextBox.Properties).EndInit();
        ((ISupportInitialize)batchGridControl).EndInit();
        ((ISupportInitialize)batchOperationsBindingSource).EndInit();
        ((ISupportInitialize)gridView1).EndInit();
        ((ISupportInitialize)docLinkRepositoryItem).EndInit();
        ((ISupportInitialize)nameTextEdit.Properties).EndInit();
        ((ISupportInitialize)resBindingSource).EndInit();
        ((ISupportInitialize)toDate.Properties.CalendarTimeProperties).EndInit();
        ((ISupportInitialize)toDate.Properties).EndInit();
        ((ISupportInitialize)fromDate.Properties.CalendarTimeProperties).EndInit();
        ((ISupportInitialize)fromDate.Properties).EndInit();
        ((ISupportInitialize)nameItem).EndInit();
        ((ISupportInitialize)rootGroup).EndInit();
        ((ISupportInitialize)mainGroup).EndInit();
        ((ISupportInitialize)toDateItem).EndInit();
        ((ISupportInitialize)fromDateItem).EndInit();
        ((ISupportInitialize)splitterItem1).EndInit();
        ((ISupportInitialize)searchButtonItem).EndInit();
        ((ISupportInitialize)batchGridItem).EndInit();
        ((ISupportInitialize)itemsGroup).EndInit();
        ((ISupportInitialize)searchItem).EndInit();
        ((ISupportInitialize)emptySpaceItem1).EndInit();
        ((ISupportInitialize)productGridItem).EndInit();
        ((ISupportInitialize)exportButtonItem).EndInit();
        ((ISupportInitialize)linkLabelItem).EndInit();
        ResumeLayout(false);
    }

    private IContainer components;
    private BindingSource bindingSource;
    private DataLayoutControl dataLayoutControl1;
    private LayoutControlGroup rootGroup;
    private TextEdit nameTextEdit;
    private BindingSource resBindingSource;
    private LayoutControlGroup mainGroup;
    private LayoutControlItem nameItem;
    private DateEdit toDate;
    private DateEdit fromDate;
    private LayoutControlItem toDateItem;
    private LayoutControlItem fromDateItem;
    private BindingSource itemsBindingSource;
    private SplitterItem splitterItem1;
    private GridControl batchGridControl;
    private GridView gridView1;
    private BindingSource batchOperationsBindingSource;
    private GridColumn batchColumn1;
    private GridColumn batchColumn2;
    private GridColumn batchColumn3;
    private GridColumn batchColumn4;
    private GridColumn batchColumn5;
    private GridColumn batchColumn6;
    private GridColumn batchColumn7;
    private GridColumn batchColumn8;
    private GridColumn batchColumn9;
    private SimpleButton btnSearch;
    private LayoutControlItem searchButtonItem;
    private LayoutControlItem batchGridItem;
    private GridColumn batchColumn10;
    private GridColumn batchColumn11;
    private GridColumn batchColumn12;
    private SearchControl searchTextBox;
    private LayoutControlItem searchItem;
    private EmptySpaceItem emptySpaceItem1;
    private LayoutControlGroup itemsGroup;
    private SimpleButton btExportToExsel;
    private LayoutControlItem exportButtonItem;
    private GridControl productGridView;
    private GridView gridView;
    private GridColumn itemColumn1;
    private GridColumn itemColumn2;
    private GridColumn itemColumn3;
    private GridColumn itemColumn4;
    private GridColumn itemColumn5;
    private GridColumn itemColumn6;
    private GridColumn itemColumn7;
    private GridColumn itemColumn8;
    private GridColumn itemColumn9;
    private GridColumn itemColumn10;
    private GridColumn itemColumn11;
    private GridColumn itemColumn12;
    private GridColumn itemColumn13;
    private GridColumn itemColumn14;
    private GridColumn itemColumn15;
    private GridColumn itemColumn16;
    private GridColumn itemColumn17;
    private LayoutControlItem productGridItem;
    private GridColumn batchColumn13;
    private GridColumn batchColumn14;
    private RepositoryItemHyperLinkEdit docLinkRepositoryItem;
    private LinkLabel linkLabel1;
    private LayoutControlItem linkLabelItem;
}
