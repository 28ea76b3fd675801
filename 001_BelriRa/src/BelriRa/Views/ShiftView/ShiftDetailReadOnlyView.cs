/*
 * Shows one shift in a read-only form and lets the user print a report for it. The constructor
 * builds the controls, points the binding root at a new ShiftDetailViewModel, and asks it to load
 * the shift with the given id. Values flow from shiftDetailBindingSource through the "Model"
 * member to the editors, and through "ShiftPaymentModels" to the payments grid. Users without the
 * cashier permission do not see the print button or the grid.
 */
using BelriRa.Printing;
using NordaRo.Helpers;
using DevExpress.XtraEditors;
using System;
using System.ComponentModel;
using System.Windows.Forms;
using NordaRo.Helpers;

namespace BelriRa.Views.ShiftView
{
    public class ShiftDetailReadOnlyView : BaseForm
    {
        /// <summary>
        /// Created once in the constructor and used both as the binding root and as the source for
        /// the printed report.
        /// </summary>
        private ShiftDetailViewModel _shiftDetailVM { get; set; }

        public ShiftDetailReadOnlyView(Guid shiftGuid)
        {
            // Must run first, because the binding sources and layout items used below are created
            // here.
            InitializeComponent();
            _shiftDetailVM = new ShiftDetailViewModel(this);
            // Replaces the design-time type placeholder with the live view model, so the chained
            // Model and ShiftPaymentModels sources resolve against this instance.
            shiftDetailBindingSource.DataSource = _shiftDetailVM;
            // Called after the data source is set, so the chained sources are already wired to
            // this instance when it loads.
            _shiftDetailVM.LoadModelById(shiftGuid);

            ///Check if user does not have right to access then hide the buttons
            if (!UserPermisionManager.HasAccess(Helpers.Constants.PERMISSION_KASSIR))
            {
                // Item 1 holds the print button and item 21 holds the payments grid.
                layoutControlItem1.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                layoutControlItem21.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            }
        }

        private void simpleButton1_Click(object sender, EventArgs e)
        {
            try
            {
                // Prints from the same Model object that the form's fields are bound to.
                ReceiptPrinter.PrintShiftReport(_shiftDetailVM.Model);
            }
            catch (Exception ex)
            {
                // Failures are only written to the error file, so the user sees no message and the
                // form stays open.
                ex.WriteErrorToFile();
            }
        }

        private void gridControl_Click(object sender, EventArgs e)
        {
        }


        protected override void Dispose(bool disposing)
        {
            // components owns the BindingSource instances constructed with it, so disposing it
            // releases them.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The grid has GroupCount 1 with an ascending sort on SaleTypeDisplay, so payments are
        /// grouped by sale type with all groups expanded. The footer shows the row count and the
        /// Amount sum.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ShiftDetailReadOnlyView));
            DevExpress.XtraGrid.GridLevelNode gridLevelNode1 = new DevExpress.XtraGrid.GridLevelNode();
            dataLayoutControl1 = new DevExpress.XtraDataLayout.DataLayoutControl();
            simpleButton1 = new SimpleButton();
            gridControl = new DevExpress.XtraGrid.GridControl();
            itemsBindingSource = new BindingSource(components);
            modelBindingSource = new BindingSource(components);
            shiftDetailBindingSource = new BindingSource(components);
            gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            textEdit1 = new TextEdit();
            dateEdit1 = new DateEdit();
            dateEdit2 = new DateEdit();
            textEdit2 = new TextEdit();
            textEdit3 = new TextEdit();
            textEdit4 = new TextEdit();
            textEdit5 = new TextEdit();
            textEdit6 = new TextEdit();
            textEdit7 = new TextEdit();
            Root = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
            splitterItem1 = new DevExpress.XtraLayout.SplitterItem();
            layoutControlItem10 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem21 = new DevExpress.XtraLayout.LayoutControlItem();
            simpleSeparator1 = new DevExpress.XtraLayout.SimpleSeparator();
            simpleSeparator2 = new DevExpress.XtraLayout.SimpleSeparator();
            emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            simpleSeparator3 = new DevExpress.XtraLayout.SimpleSeparator();
            itemsBindingSource1 = new BindingSource(components);
            shiftBindingSource = new BindingSource(components);
            ((ISupportInitialize)dataLayoutControl1).BeginInit();
            dataLayoutControl1.SuspendLayout();
            ((ISupportInitialize)gridControl).BeginInit();
            ((ISupportInitialize)itemsBindingSource).BeginInit();
            ((ISupportInitialize)modelBindingSource).BeginInit();
            ((ISupportInitialize)shiftDetailBindingSource).BeginInit();
            ((ISupportInitialize)gridView1).BeginInit();
            ((ISupportInitialize)textEdit1.Properties).BeginInit();
            ((ISupportInitialize)dateEdit1.Properties.CalendarTimeProperties).BeginInit();
            ((ISupportInitialize)dateEdit1.Properties).BeginInit();
            ((ISupportInitialize)dateEdit2.Properties.CalendarTimeProperties).BeginInit();
            ((ISupportInitialize)dateEdit2.Properties).BeginInit();
            ((ISupportInitialize)textEdit2.Properties).BeginInit();
            ((ISupportInitialize)textEdit3.Properties).BeginInit();
            ((ISupportInitialize)textEdit4.Properties).BeginInit();
            ((ISupportInitialize)textEdit5.Properties).BeginInit();
            ((ISupportInitialize)textEdit6.Properties).BeginInit();
            ((ISupportInitialize)textEdit7.Properties).BeginInit();
            ((ISupportInitialize)Root).BeginInit();
            ((ISupportInitialize)layoutControlGroup1).BeginInit();
            ((ISupportInitialize)emptySpaceItem1).BeginInit();
            ((ISupportInitialize)layoutControlItem1).BeginInit();
            ((ISupportInitialize)layoutControlItem2).BeginInit();
            ((ISupportInitialize)layoutControlItem3).BeginInit();
            ((ISupportInitialize)layoutControlItem4).BeginInit();
            ((ISupportInitialize)layoutControlItem5).BeginInit();
            ((ISupportInitialize)layoutControlItem6).BeginInit();
            ((ISupportInitialize)layoutControlItem7).BeginInit();
            ((ISupportInitialize)layoutControlItem8).BeginInit();
            ((ISupportInitialize)layoutControlItem9).BeginInit();
            ((ISupportInitialize)splitterItem1).BeginInit();
            ((ISupportInitialize)layoutControlItem10).BeginInit();
            ((ISupportInitialize)layoutControlItem21).BeginInit();
            ((ISupportInitialize)simpleSeparator1).BeginInit();
            ((ISupportInitialize)simpleSeparator2).BeginInit();
            ((ISupportInitialize)emptySpaceItem2).BeginInit();
            ((ISupportInitialize)simpleSeparator3).BeginInit();
            ((ISupportInitialize)itemsBindingSource1).BeginInit();
            ((ISupportInitialize)shiftBindingSource).BeginInit();
            SuspendLayout();
            // 
            // dataLayoutControl1
            // 
            dataLayoutControl1.Controls.Add(simpleButton1);
            dataLayoutControl1.Controls.Add(gridControl);
            dataLayoutControl1.Controls.Add(textEdit1);
            dataLayoutControl1.Controls.Add(dateEdit1);
            dataLayoutControl1.Controls.Add(dateEdit2);
            dataLayoutControl1.Controls.Add(textEdit2);
            dataLayoutControl1.Controls.Add(textEdit3);
            dataLayoutControl1.Controls.Add(textEdit4);
            dataLayoutControl1.Controls.Add(textEdit5);
            dataLayoutControl1.Controls.Add(textEdit6);
            dataLayoutControl1.Controls.Add(textEdit7);
            dataLayoutControl1.DataSource = modelBindingSource;
            dataLayoutControl1.Dock = DockStyle.Fill;
            dataLayoutControl1.Location = new System.Drawing.Point(0, 0);
            dataLayoutControl1.Margin = new Padding(4);
            dataLayoutControl1.Name = "dataLayoutControl1";
            dataLayoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(1150, 205, 650, 400);
            dataLayoutControl1.Root = Root;
            dataLayoutControl1.Size = new System.Drawing.Size(763, 571);
            dataLayoutControl1.TabIndex = 0;
            dataLayoutControl1.Text = "dataLayoutControl1";
            // 
            // simpleButton1
            // 
            simpleButton1.ImageOptions.Image = (System.Drawing.Image)resources.GetObject("simpleButton1.ImageOptions.Image");
            simpleButton1.Location = new System.Drawing.Point(2, 2);
            simpleButton1.MaximumSize = new System.Drawing.Size(120, 0);
            simpleButton1.MinimumSize = new System.Drawing.Size(120, 0);
            simpleButton1.Name = "simpleButton1";
            simpleButton1.Size = new System.Drawing.Size(120, 24);
            simpleButton1.StyleController = dataLayoutControl1;
            simpleButton1.TabIndex = 22;
            simpleButton1.Text = "X-report";
            simpleButton1.Click += new EventHandler(simpleButton1_Click);
            // 
            // gridControl
            // 
            gridControl.DataSource = itemsBindingSource;
            gridControl.EmbeddedNavigator.Margin = new Padding(6);
            gridLevelNode1.RelationName = "Level1";
            gridControl.LevelTree.Nodes.AddRange(new DevExpress.XtraGrid.GridLevelNode[] { gridLevelNode1 });
            gridControl.Location = new System.Drawing.Point(2, 193);
            gridControl.MainView = gridView1;
            gridControl.Margin = new Padding(4);
            gridControl.Name = "gridControl";
            gridControl.Size = new System.Drawing.Size(759, 376);
            gridControl.TabIndex = 12;
            gridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { gridView1 });
            gridControl.Click += new EventHandler(gridControl_Click);
            // 
            // itemsBindingSource
            // 
            itemsBindingSource.DataMember = "ShiftPaymentModels";
            itemsBindingSource.DataSource = modelBindingSource;
            // 
            // modelBindingSource
            // 
            modelBindingSource.DataMember = "Model";
            modelBindingSource.DataSource = shiftDetailBindingSource;
            // 
            // shiftDetailBindingSource
            // 
            shiftDetailBindingSource.DataSource = typeof(ShiftDetailViewModel);
            // 
            // gridView1
            // 
            gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { gridColumn1, gridColumn2, gridColumn3 });
            gridView1.DetailHeight = 512;
            gridView1.GridControl = gridControl;
            gridView1.GroupCount = 1;
            gridView1.GroupFormat = "{1}";
            gridView1.Name = "gridView1";
            gridView1.OptionsBehavior.AllowIncrementalSearch = true;
            gridView1.OptionsBehavior.AutoExpandAllGroups = true;
            gridView1.OptionsBehavior.Editable = false;
            gridView1.OptionsBehavior.ReadOnly = true;
            gridView1.OptionsView.ShowFooter = true;
            gridView1.OptionsView.ShowGroupExpandCollapseButtons = false;
            gridView1.OptionsView.ShowGroupPanel = false;
            gridView1.OptionsView.ShowIndicator = false;
            gridView1.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
                new DevExpress.XtraGrid.Columns.GridColumnSortInfo(gridColumn3, DevExpress.Data.ColumnSortOrder.Ascending)});
            // 
            // gridColumn1
            // 
            gridColumn1.FieldName = "PaymentType";
            gridColumn1.MinWidth = 30;
            gridColumn1.Name = "gridColumn1";
            gridColumn1.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
                new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Count, "PaymentType", "{0}")});
            gridColumn1.Visible = true;
            gridColumn1.VisibleIndex = 0;
            gridColumn1.Width = 112;
            // 
            // gridColumn2
            // 
            gridColumn2.DisplayFormat.FormatString = "#,##0.00";
            gridColumn2.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gridColumn2.FieldName = "Amount";
            gridColumn2.MinWidth = 30;
            gridColumn2.Name = "gridColumn2";
            gridColumn2.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
                new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "Amount", "{0:n2}")});
            gridColumn2.Visible = true;
            gridColumn2.VisibleIndex = 1;
            gridColumn2.Width = 112;
            // 
            // gridColumn3
            // 
            gridColumn3.FieldName = "SaleTypeDisplay";
            gridColumn3.Name = "gridColumn3";
            gridColumn3.Visible = true;
            gridColumn3.VisibleIndex = 2;
            // 
            // textEdit1
            // 
            textEdit1.DataBindings.Add(new Binding("EditValue", modelBindingSource, "ShiftNumber", true));
            textEdit1.Location = new System.Drawing.Point(153, 32);
            textEdit1.Margin = new Padding(4);
            textEdit1.Name = "textEdit1";
            textEdit1.Properties.Appearance.Options.UseTextOptions = true;
            textEdit1.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            textEdit1.Properties.Mask.UseMaskAsDisplayFormat = true;
            textEdit1.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.NumericMaskManager));
            textEdit1.Properties.MaskSettings.Set("mask", "n0");
            textEdit1.Properties.ReadOnly = true;
            textEdit1.Size = new System.Drawing.Size(229, 26);
            textEdit1.StyleController = dataLayoutControl1;
            textEdit1.TabIndex = 4;
            // 
            // dateEdit1
            // 
            dateEdit1.DataBindings.Add(new Binding("EditValue", modelBindingSource, "OpenDateTime", true));
            dateEdit1.EditValue = null;
            dateEdit1.Location = new System.Drawing.Point(153, 62);
            dateEdit1.Margin = new Padding(4);
            dateEdit1.Name = "dateEdit1";
            dateEdit1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            dateEdit1.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            dateEdit1.Properties.DisplayFormat.FormatString = "dd.MM.yyyy HH:mm";
            dateEdit1.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            dateEdit1.Properties.ReadOnly = true;
            dateEdit1.Size = new System.Drawing.Size(229, 26);
            dateEdit1.StyleController = dataLayoutControl1;
            dateEdit1.TabIndex = 5;
            // 
            // dateEdit2
            // 
            dateEdit2.DataBindings.Add(new Binding("EditValue", modelBindingSource, "CloseDateTime", true));
            dateEdit2.EditValue = null;
            dateEdit2.Location = new System.Drawing.Point(547, 62);
            dateEdit2.Margin = new Padding(4);
            dateEdit2.Name = "dateEdit2";
            dateEdit2.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            dateEdit2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            dateEdit2.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            dateEdit2.Properties.DisplayFormat.FormatString = "dd.MM.yyyy HH:mm";
            dateEdit2.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            dateEdit2.Properties.ReadOnly = true;
            dateEdit2.Size = new System.Drawing.Size(214, 26);
            dateEdit2.StyleController = dataLayoutControl1;
            dateEdit2.TabIndex = 6;
            // 
            // textEdit2
            // 
            textEdit2.DataBindings.Add(new Binding("EditValue", modelBindingSource, "OpenUser", true));
            textEdit2.Location = new System.Drawing.Point(153, 92);
            textEdit2.Margin = new Padding(4);
            textEdit2.Name = "textEdit2";
            textEdit2.Properties.ReadOnly = true;
            textEdit2.Size = new System.Drawing.Size(229, 26);
            textEdit2.StyleController = dataLayoutControl1;
            textEdit2.TabIndex = 7;
            // 
            // textEdit3
            // 
            textEdit3.DataBindings.Add(new Binding("EditValue", modelBindingSource, "CloseUser", true));
            textEdit3.Location = new System.Drawing.Point(547, 92);
            textEdit3.Margin = new Padding(4);
            textEdit3.Name = "textEdit3";
            textEdit3.Properties.ReadOnly = true;
            textEdit3.Size = new System.Drawing.Size(214, 26);
            textEdit3.StyleController = dataLayoutControl1;
            textEdit3.TabIndex = 8;
            // 
            // textEdit4
            // 
            textEdit4.DataBindings.Add(new Binding("EditValue", modelBindingSource, "CashAmount", true));
            textEdit4.Location = new System.Drawing.Point(153, 122);
            textEdit4.Margin = new Padding(4);
            textEdit4.Name = "textEdit4";
            textEdit4.Properties.Appearance.Options.UseTextOptions = true;
            textEdit4.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            textEdit4.Properties.Mask.EditMask = "n2";
            textEdit4.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            textEdit4.Properties.Mask.UseMaskAsDisplayFormat = true;
            textEdit4.Properties.ReadOnly = true;
            textEdit4.Size = new System.Drawing.Size(229, 26);
            textEdit4.StyleController = dataLayoutControl1;
            textEdit4.TabIndex = 10;
            // 
            // textEdit5
            // 
            textEdit5.DataBindings.Add(new Binding("EditValue", modelBindingSource, "Note", true));
            textEdit5.Location = new System.Drawing.Point(153, 152);
            textEdit5.Margin = new Padding(4);
            textEdit5.Name = "textEdit5";
            textEdit5.Properties.ReadOnly = true;
            textEdit5.Size = new System.Drawing.Size(608, 26);
            textEdit5.StyleController = dataLayoutControl1;
            textEdit5.TabIndex = 9;
            // 
            // textEdit6
            // 
            textEdit6.DataBindings.Add(new Binding("EditValue", modelBindingSource, "TotalAmount", true));
            textEdit6.Location = new System.Drawing.Point(547, 32);
            textEdit6.Name = "textEdit6";
            textEdit6.Properties.Appearance.Options.UseTextOptions = true;
            textEdit6.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            textEdit6.Properties.Mask.UseMaskAsDisplayFormat = true;
            textEdit6.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.NumericMaskManager));
            textEdit6.Properties.MaskSettings.Set("mask", "n2");
            textEdit6.Properties.ReadOnly = true;
            textEdit6.Size = new System.Drawing.Size(214, 26);
            textEdit6.StyleController = dataLayoutControl1;
            textEdit6.TabIndex = 13;
            // 
            // textEdit7
            // 
            textEdit7.DataBindings.Add(new Binding("EditValue", modelBindingSource, "AllReceiptCount", true));
            textEdit7.Location = new System.Drawing.Point(547, 122);
            textEdit7.Name = "textEdit7";
            textEdit7.Properties.Appearance.Options.UseTextOptions = true;
            textEdit7.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            textEdit7.Properties.Mask.EditMask = "n0";
            textEdit7.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            textEdit7.Properties.Mask.UseMaskAsDisplayFormat = true;
            textEdit7.Properties.ReadOnly = true;
            textEdit7.Size = new System.Drawing.Size(214, 26);
            textEdit7.StyleController = dataLayoutControl1;
            textEdit7.TabIndex = 14;
            // 
            // Root
            // 
            Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            Root.GroupBordersVisible = false;
            Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlGroup1 });
            Root.Name = "Root";
            Root.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            Root.Size = new System.Drawing.Size(763, 571);
            Root.TextVisible = false;
            // 
            // layoutControlGroup1
            // 
            layoutControlGroup1.AllowDrawBackground = false;
            layoutControlGroup1.GroupBordersVisible = false;
            layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
                emptySpaceItem1,
                layoutControlItem1,
                layoutControlItem2,
                layoutControlItem3,
                layoutControlItem4,
                layoutControlItem5,
                layoutControlItem6,
                layoutControlItem7,
                layoutControlItem8,
                layoutControlItem9,
                splitterItem1,
                layoutControlItem10,
                layoutControlItem21,
                simpleSeparator1,
                simpleSeparator2,
                emptySpaceItem2,
                simpleSeparator3});
            layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            layoutControlGroup1.Name = "layoutControlGroup1";
            layoutControlGroup1.Size = new System.Drawing.Size(763, 571);
            // 
            // emptySpaceItem1
            // 
            emptySpaceItem1.AllowHotTrack = false;
            emptySpaceItem1.Location = new System.Drawing.Point(124, 0);
            emptySpaceItem1.MaxSize = new System.Drawing.Size(0, 28);
            emptySpaceItem1.MinSize = new System.Drawing.Size(10, 28);
            emptySpaceItem1.Name = "emptySpaceItem1";
            emptySpaceItem1.Size = new System.Drawing.Size(639, 28);
            emptySpaceItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem1
            // 
            layoutControlItem1.Control = simpleButton1;
            layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            layoutControlItem1.Name = "layoutControlItem1";
            layoutControlItem1.Size = new System.Drawing.Size(124, 28);
            layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem1.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            layoutControlItem2.Control = dateEdit1;
            layoutControlItem2.Location = new System.Drawing.Point(0, 60);
            layoutControlItem2.Name = "layoutControlItem2";
            layoutControlItem2.Size = new System.Drawing.Size(384, 30);
            layoutControlItem2.Text = "Opened";
            layoutControlItem2.TextSize = new System.Drawing.Size(139, 19);
            // 
            // layoutControlItem3
            // 
            layoutControlItem3.Control = textEdit2;
            layoutControlItem3.Location = new System.Drawing.Point(0, 90);
            layoutControlItem3.Name = "layoutControlItem3";
            layoutControlItem3.Size = new System.Drawing.Size(384, 30);
            layoutControlItem3.Text = "Opened by";
            layoutControlItem3.TextSize = new System.Drawing.Size(139, 19);
            // 
            // layoutControlItem4
            // 
            layoutControlItem4.Control = textEdit4;
            layoutControlItem4.Location = new System.Drawing.Point(0, 120);
            layoutControlItem4.Name = "layoutControlItem4";
            layoutControlItem4.Size = new System.Drawing.Size(384, 30);
            layoutControlItem4.Text = "Cash";
            layoutControlItem4.TextSize = new System.Drawing.Size(139, 19);
            // 
            // layoutControlItem5
            // 
            layoutControlItem5.Control = textEdit5;
            layoutControlItem5.Location = new System.Drawing.Point(0, 150);
            layoutControlItem5.Name = "layoutControlItem5";
            layoutControlItem5.Size = new System.Drawing.Size(763, 30);
            layoutControlItem5.Text = "Note";
            layoutControlItem5.TextLocation = DevExpress.Utils.Locations.Top;
            layoutControlItem5.TextSize = new System.Drawing.Size(139, 19);
            // 
            // layoutControlItem6
            // 
            layoutControlItem6.Control = textEdit7;
            layoutControlItem6.Location = new System.Drawing.Point(394, 120);
            layoutControlItem6.Name = "layoutControlItem6";
            layoutControlItem6.Size = new System.Drawing.Size(369, 30);
            layoutControlItem6.Text = "Receipts";
            layoutControlItem6.TextSize = new System.Drawing.Size(139, 19);
            // 
            // layoutControlItem7
            // 
            layoutControlItem7.Control = textEdit3;
            layoutControlItem7.Location = new System.Drawing.Point(394, 90);
            layoutControlItem7.Name = "layoutControlItem7";
            layoutControlItem7.Size = new System.Drawing.Size(369, 30);
            layoutControlItem7.Text = "Closed by";
            layoutControlItem7.TextSize = new System.Drawing.Size(139, 19);
            // 
            // layoutControlItem8
            // 
            layoutControlItem8.Control = dateEdit2;
            layoutControlItem8.Location = new System.Drawing.Point(394, 60);
            layoutControlItem8.Name = "layoutControlItem8";
            layoutControlItem8.Size = new System.Drawing.Size(369, 30);
            layoutControlItem8.Text = "Closed";
            layoutControlItem8.TextSize = new System.Drawing.Size(139, 19);
            // 
            // layoutControlItem9
            // 
            layoutControlItem9.Control = textEdit6;
            layoutControlItem9.Location = new System.Drawing.Point(394, 30);
            layoutControlItem9.Name = "layoutControlItem9";
            layoutControlItem9.Size = new System.Drawing.Size(369, 30);
            layoutControlItem9.Text = "Total";
            layoutControlItem9.TextSize = new System.Drawing.Size(139, 19);
            // 
            // splitterItem1
            // 
            splitterItem1.AllowHotTrack = true;
            splitterItem1.Location = new System.Drawing.Point(384, 30);
            splitterItem1.Name = "splitterItem1";
            splitterItem1.Size = new System.Drawing.Size(10, 120);
            // 
            // layoutControlItem10
            // 
            layoutControlItem10.Control = textEdit1;
            layoutControlItem10.Location = new System.Drawing.Point(0, 30);
            layoutControlItem10.Name = "layoutControlItem10";
            layoutControlItem10.Size = new System.Drawing.Size(384, 30);
            layoutControlItem10.Text = "Shift number";
            layoutControlItem10.TextSize = new System.Drawing.Size(139, 19);
            // 
            // layoutControlItem21
            // 
            layoutControlItem21.Control = gridControl;
            layoutControlItem21.Location = new System.Drawing.Point(0, 191);
            layoutControlItem21.Name = "layoutControlItem21";
            layoutControlItem21.Size = new System.Drawing.Size(763, 380);
            layoutControlItem21.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem21.TextVisible = false;
            // 
            // simpleSeparator1
            // 
            simpleSeparator1.AllowHotTrack = false;
            simpleSeparator1.Location = new System.Drawing.Point(0, 190);
            simpleSeparator1.Name = "simpleSeparator1";
            simpleSeparator1.Size = new System.Drawing.Size(763, 1);
            // 
            // simpleSeparator2
            // 
            simpleSeparator2.AllowHotTrack = false;
            simpleSeparator2.Location = new System.Drawing.Point(0, 28);
            simpleSeparator2.Name = "simpleSeparator2";
            simpleSeparator2.Size = new System.Drawing.Size(763, 1);
            // 
            // emptySpaceItem2
            // 
            emptySpaceItem2.AllowHotTrack = false;
            emptySpaceItem2.Location = new System.Drawing.Point(0, 180);
            emptySpaceItem2.Name = "emptySpaceItem2";
            emptySpaceItem2.Size = new System.Drawing.Size(763, 10);
            emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
            // 
            // simpleSeparator3
            // 
            simpleSeparator3.AllowHotTrack = false;
            simpleSeparator3.Location = new System.Drawing.Point(0, 29);
            simpleSeparator3.Name = "simpleSeparator3";
            simpleSeparator3.Size = new System.Drawing.Size(763, 1);
            // 
            // itemsBindingSource1
            // 
            itemsBindingSource1.DataMember = "ShiftPaymentModels";
            itemsBindingSource1.DataSource = shiftBindingSource;
            // 
            // shiftBindingSource
            // 
            shiftBindingSource.DataMember = "Model";
            shiftBindingSource.DataSource = shiftDetailBindingSource;
            // 
            // ShiftDetailReadOnlyView
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(9F, 19F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(763, 571);
            Controls.Add(dataLayoutControl1);
            DataBindings.Add(new Binding("Text", shiftDetailBindingSource, "DisplayText", true));
            IconOptions.Icon = (System.Drawing.Icon)resources.GetObject("ShiftDetailReadOnlyView.IconOptions.Icon");
            Margin = new Padding(4);
            Name = "ShiftDetailReadOnlyView";
            Text = "Shift";
            ((ISupportInitialize)dataLayoutControl1).EndInit();
            dataLayoutControl1.ResumeLayout(false);
            ((ISupportInitialize)gridControl).EndInit();
            ((ISupportInitialize)itemsBindingSource).EndInit();
            ((ISupportInitialize)modelBindingSource).EndInit();
            ((ISupportInitialize)shiftDetailBindingSource).EndInit();
            ((ISupportInitialize)gridView1).EndInit();
            ((ISupportInitialize)textEdit1.Properties).EndInit();
            ((ISupportInitialize)dateEdit1.Properties.CalendarTimeProperties).EndInit();
            ((ISupportInitialize)dateEdit1.Properties).EndInit();
            ((ISupportInitialize)dateEdit2.Properties.CalendarTimeProperties).EndInit();
            ((ISupportInitialize)dateEdit2.Properties).EndInit();
            ((ISupportInitialize)textEdit2.Properties).EndInit();
            ((ISupportInitialize)textEdit3.Properties).EndInit();
            ((ISupportInitialize)textEdit4.Properties).EndInit();
            ((ISupportInitialize)textEdit5.Properties).EndInit();
            ((ISupportInitialize)textEdit6.Properties).EndInit();
            ((ISupportInitialize)textEdit7.Properties).EndInit();
            ((ISupportInitialize)Root).EndInit();
            ((ISupportInitialize)layoutControlGroup1).EndInit();
            ((ISupportInitialize)emptySpaceItem1).EndInit();
            ((ISupportInitialize)layoutControlItem1).EndInit();
            ((ISupportInitialize)layoutControlItem2).EndInit();
            ((ISupportInitialize)layoutControlItem3).EndInit();
            ((ISupportInitialize)layoutControlItem4).EndInit();
            ((ISupportInitialize)layoutControlItem5).EndInit();
            ((ISupportInitialize)layoutControlItem6).EndInit();
            ((ISupportInitialize)layoutControlItem7).EndInit();
            ((ISupportInitialize)layoutControlItem8).EndInit();
            ((ISupportInitialize)layoutControlItem9).EndInit();
            ((ISupportInitialize)splitterItem1).EndInit();
            ((ISupportInitialize)layoutControlItem10).EndInit();
            ((ISupportInitialize)layoutControlItem21).EndInit();
            ((ISupportInitialize)simpleSeparator1).EndInit();
            ((ISupportInitialize)simpleSeparator2).EndInit();
            ((ISupportInitialize)emptySpaceItem2).EndInit();
            ((ISupportInitialize)simpleSeparator3).EndInit();
            ((ISupportInitialize)itemsBindingSource1).EndInit();
            ((ISupportInitialize)shiftBindingSource).EndInit();
            ResumeLayout(false);
        }

        private IContainer components;
        private DevExpress.XtraDataLayout.DataLayoutControl dataLayoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private TextEdit textEdit1;
        private BindingSource modelBindingSource;
        private DateEdit dateEdit1;
        private DateEdit dateEdit2;
        private TextEdit textEdit2;
        private TextEdit textEdit3;
        private TextEdit textEdit4;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private BindingSource shiftDetailBindingSource;
        private DevExpress.XtraGrid.GridControl gridControl;
        private BindingSource itemsBindingSource;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private TextEdit textEdit5;
        private TextEdit textEdit6;
        private TextEdit textEdit7;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private BindingSource itemsBindingSource1;
        private BindingSource shiftBindingSource;
        private SimpleButton simpleButton1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        private DevExpress.XtraLayout.SplitterItem splitterItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem21;
        private DevExpress.XtraLayout.SimpleSeparator simpleSeparator1;
        private DevExpress.XtraLayout.SimpleSeparator simpleSeparator2;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private DevExpress.XtraLayout.SimpleSeparator simpleSeparator3;
    }
}
