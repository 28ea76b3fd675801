/*
 * Shows product orders in a read-only grid, filtered by a From/To date pair. The constructor
 * creates a view model, makes it the data source of bindingSourceMain and loads it. The two date
 * editors bind to its DateFrom and DateTo, and the grid reads its Orders list through
 * bindingSourceOrder. The Load button and a key-up in either date editor reload through
 * RefreshDataAction, and errors are passed to ShowError instead of escaping the handler.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using NordaRo.Helpers;

namespace BelriRa.Views.ProductOrderView
{
    public class ProductOrderList : BaseForm
    {
        /// <summary>
        /// Built with this form passed in; it is the live data source behind both binding sources.
        /// </summary>
        private ProductOrderListViewModel _model;

        private System.ComponentModel.IContainer components;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraGrid.GridControl gridControlOrder;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewOrder;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemGrid;
        private BindingSource bindingSourceMain;
        private BindingSource bindingSourceOrder;
        private DevExpress.XtraGrid.Columns.GridColumn colId;
        private DevExpress.XtraGrid.Columns.GridColumn colClientId;
        private DevExpress.XtraGrid.Columns.GridColumn colUserId;
        private DevExpress.XtraGrid.Columns.GridColumn colBranchId;
        private DevExpress.XtraGrid.Columns.GridColumn colTotalSum;
        private DevExpress.XtraGrid.Columns.GridColumn colCreatedDate;
        private DevExpress.XtraGrid.Columns.GridColumn colStatus;
        private DevExpress.XtraGrid.Columns.GridColumn colUserName;
        private SimpleButton btnLoadProductOrder;
        private DateEdit dateEditTo;
        private DateEdit dateEditFrom;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemFrom;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemTo;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemLoad;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraGrid.Columns.GridColumn colClientName;

        public ProductOrderList()
        {
            InitializeComponent();
            
            _model = new ProductOrderListViewModel(this);
            
            // This replaces the design-time type set in InitializeComponent with the live
            // instance, so the DateFrom/DateTo bindings and the "Orders" member resolve against it
            // before Load runs.
            bindingSourceMain.DataSource = _model;

            _model.Load();
        }
        
        private void BtnLoadProductOrderClick(object sender, EventArgs e)
        {
            // Errors are passed to ShowError so a failed reload does not escape the event
            // handler.
            try
            {
                RefreshDataAction();
            }
            catch (Exception exception)
            {
                exception.ShowError();
            }
        }

        private void RefreshDataAction()
        {
            // Commits any pending edit on the current order row before the list is reloaded.
            bindingSourceOrder.EndEdit();
            // The model's Load is handed to LoadData instead of being called here.
            LoadData(_model.Load);
        }

        private void DateEditFromKeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                // Validating first pushes the typed text into the bound DateFrom, so the reload
                // uses the new date.
                dateEditFrom.DoValidate();
                RefreshDataAction();
            }
            catch (Exception exception)
            {
                exception.ShowError();
            }
        }

        private void DateEditToKeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                dateEditTo.DoValidate();
                RefreshDataAction();
            }
            catch (Exception exception)
            {
                exception.ShowError();
            }
        }

        protected override void Dispose(bool disposing)
        {
            // The container holds the two binding sources created with it.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ProductOrderList));
            layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            btnLoadProductOrder = new SimpleButton();
            dateEditTo = new DateEdit();
            bindingSourceMain = new BindingSource(components);
            dateEditFrom = new DateEdit();
            gridControlOrder = new DevExpress.XtraGrid.GridControl();
            bindingSourceOrder = new BindingSource(components);
            gridViewOrder = new DevExpress.XtraGrid.Views.Grid.GridView();
            colId = new DevExpress.XtraGrid.Columns.GridColumn();
            colClientId = new DevExpress.XtraGrid.Columns.GridColumn();
            colUserId = new DevExpress.XtraGrid.Columns.GridColumn();
            colBranchId = new DevExpress.XtraGrid.Columns.GridColumn();
            colTotalSum = new DevExpress.XtraGrid.Columns.GridColumn();
            colCreatedDate = new DevExpress.XtraGrid.Columns.GridColumn();
            colStatus = new DevExpress.XtraGrid.Columns.GridColumn();
            colUserName = new DevExpress.XtraGrid.Columns.GridColumn();
            colClientName = new DevExpress.XtraGrid.Columns.GridColumn();
            Root = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItemGrid = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItemFrom = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItemTo = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItemLoad = new DevExpress.XtraLayout.LayoutControlItem();
            emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            ((System.ComponentModel.ISupportInitialize)layoutControl1).BeginInit();
            layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)dateEditTo.Properties.CalendarTimeProperties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)dateEditTo.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)bindingSourceMain).BeginInit();
            ((System.ComponentModel.ISupportInitialize)dateEditFrom.Properties.CalendarTimeProperties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)dateEditFrom.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gridControlOrder).BeginInit();
            ((System.ComponentModel.ISupportInitialize)bindingSourceOrder).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gridViewOrder).BeginInit();
            ((System.ComponentModel.ISupportInitialize)Root).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItemGrid).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItemFrom).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItemTo).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItemLoad).BeginInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem1).BeginInit();
            SuspendLayout();
            // 
            // layoutControl1
            // 
            layoutControl1.Controls.Add(btnLoadProductOrder);
            layoutControl1.Controls.Add(dateEditTo);
            layoutControl1.Controls.Add(dateEditFrom);
            layoutControl1.Controls.Add(gridControlOrder);
            layoutControl1.Dock = DockStyle.Fill;
            layoutControl1.Location = new System.Drawing.Point(0, 0);
            layoutControl1.Name = "layoutControl1";
            layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(1083, 188, 650, 400);
            layoutControl1.Root = Root;
            layoutControl1.Size = new System.Drawing.Size(1000, 450);
            layoutControl1.TabIndex = 0;
            layoutControl1.Text = "layoutControl1";
            // 
            // btnLoadProductOrder
            // 
            btnLoadProductOrder.ImageOptions.Image = (System.Drawing.Image)resources.GetObject("btnLoadProductOrder.ImageOptions.Image");
            btnLoadProductOrder.Location = new System.Drawing.Point(348, 13);
            btnLoadProductOrder.MaximumSize = new System.Drawing.Size(120, 0);
            btnLoadProductOrder.MinimumSize = new System.Drawing.Size(120, 0);
            btnLoadProductOrder.Name = "btnLoadProductOrder";
            btnLoadProductOrder.Size = new System.Drawing.Size(120, 24);
            btnLoadProductOrder.StyleController = layoutControl1;
            btnLoadProductOrder.TabIndex = 7;
            btnLoadProductOrder.Text = "Load";
            btnLoadProductOrder.Click += new EventHandler(BtnLoadProductOrderClick);
            // 
            // dateEditTo
            // 
            dateEditTo.DataBindings.Add(new Binding("EditValue", bindingSourceMain, "DateTo", true));
            dateEditTo.EditValue = null;
            dateEditTo.Location = new System.Drawing.Point(224, 12);
            dateEditTo.MaximumSize = new System.Drawing.Size(120, 0);
            dateEditTo.Name = "dateEditTo";
            dateEditTo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            dateEditTo.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            dateEditTo.Size = new System.Drawing.Size(120, 26);
            dateEditTo.StyleController = layoutControl1;
            dateEditTo.TabIndex = 6;
            dateEditTo.KeyUp += new KeyEventHandler(DateEditToKeyUp);
            // 
            // bindingSourceMain
            // 
            bindingSourceMain.DataSource = typeof(ProductOrderListViewModel);
            // 
            // dateEditFrom
            // 
            dateEditFrom.DataBindings.Add(new Binding("EditValue", bindingSourceMain, "DateFrom", true));
            dateEditFrom.EditValue = null;
            dateEditFrom.Location = new System.Drawing.Point(64, 12);
            dateEditFrom.MaximumSize = new System.Drawing.Size(120, 0);
            dateEditFrom.Name = "dateEditFrom";
            dateEditFrom.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            dateEditFrom.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            dateEditFrom.Size = new System.Drawing.Size(120, 26);
            dateEditFrom.StyleController = layoutControl1;
            dateEditFrom.TabIndex = 5;
            dateEditFrom.KeyUp += new KeyEventHandler(DateEditFromKeyUp);
            // 
            // gridControlOrder
            // 
            gridControlOrder.DataSource = bindingSourceOrder;
            gridControlOrder.Location = new System.Drawing.Point(12, 42);
            gridControlOrder.MainView = gridViewOrder;
            gridControlOrder.Name = "gridControlOrder";
            gridControlOrder.Size = new System.Drawing.Size(976, 396);
            gridControlOrder.TabIndex = 4;
            gridControlOrder.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { gridViewOrder });
            // 
            // bindingSourceOrder
            // 
            bindingSourceOrder.DataMember = "Orders";
            bindingSourceOrder.DataSource = bindingSourceMain;
            // 
            // gridViewOrder
            // 
            gridViewOrder.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { colId, colClientId, colUserId, colBranchId, colTotalSum, colCreatedDate, colStatus, colUserName, colClientName });
            gridViewOrder.GridControl = gridControlOrder;
            gridViewOrder.Name = "gridViewOrder";
            gridViewOrder.OptionsBehavior.AllowIncrementalSearch = true;
            gridViewOrder.OptionsBehavior.Editable = false;
            gridViewOrder.OptionsBehavior.ReadOnly = true;
            gridViewOrder.OptionsView.ColumnAutoWidth = false;
            gridViewOrder.OptionsView.ShowGroupPanel = false;
            // 
            // colId
            // 
            colId.FieldName = "Id";
            colId.Name = "colId";
            // 
            // colClientId
            // 
            colClientId.FieldName = "ClientId";
            colClientId.Name = "colClientId";
            // 
            // colUserId
            // 
            colUserId.FieldName = "UserId";
            colUserId.Name = "colUserId";
            // 
            // colBranchId
            // 
            colBranchId.FieldName = "BranchId";
            colBranchId.Name = "colBranchId";
            // 
            // colTotalSum
            // 
            colTotalSum.DisplayFormat.FormatString = "n3";
            colTotalSum.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            colTotalSum.FieldName = "Quantity";
            colTotalSum.Name = "colTotalSum";
            colTotalSum.Visible = true;
            colTotalSum.VisibleIndex = 2;
            // 
            // colCreatedDate
            // 
            colCreatedDate.DisplayFormat.FormatString = "dd.MM.yyyy HH:mm";
            colCreatedDate.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            colCreatedDate.FieldName = "OrderTime";
            colCreatedDate.Name = "colCreatedDate";
            colCreatedDate.Visible = true;
            colCreatedDate.VisibleIndex = 0;
            colCreatedDate.Width = 155;
            // 
            // colStatus
            // 
            colStatus.FieldName = "Notes";
            colStatus.Name = "colStatus";
            colStatus.Visible = true;
            colStatus.VisibleIndex = 3;
            colStatus.Width = 157;
            // 
            // colUserName
            // 
            colUserName.FieldName = "CreatedBy";
            colUserName.Name = "colUserName";
            colUserName.Visible = true;
            colUserName.VisibleIndex = 4;
            colUserName.Width = 174;
            // 
            // colClientName
            // 
            colClientName.FieldName = "ProductDisplayName";
            colClientName.Name = "colClientName";
            colClientName.Visible = true;
            colClientName.VisibleIndex = 1;
            colClientName.Width = 354;
            // 
            // Root
            // 
            Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            Root.GroupBordersVisible = false;
            Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlItemGrid, layoutControlItemFrom, layoutControlItemTo, layoutControlItemLoad, emptySpaceItem1 });
            Root.Name = "Root";
            Root.Size = new System.Drawing.Size(1000, 450);
            Root.TextVisible = false;
            // 
            // layoutControlItemGrid
            // 
            layoutControlItemGrid.Control = gridControlOrder;
            layoutControlItemGrid.Location = new System.Drawing.Point(0, 30);
            layoutControlItemGrid.Name = "layoutControlItemGrid";
            layoutControlItemGrid.Size = new System.Drawing.Size(980, 400);
            layoutControlItemGrid.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItemGrid.TextVisible = false;
            // 
            // layoutControlItemFrom
            // 
            layoutControlItemFrom.Control = dateEditFrom;
            layoutControlItemFrom.Location = new System.Drawing.Point(0, 0);
            layoutControlItemFrom.Name = "layoutControlItemFrom";
            layoutControlItemFrom.Size = new System.Drawing.Size(176, 30);
            layoutControlItemFrom.Text = "From";
            layoutControlItemFrom.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            layoutControlItemFrom.TextSize = new System.Drawing.Size(47, 19);
            layoutControlItemFrom.TextToControlDistance = 5;
            // 
            // layoutControlItemTo
            // 
            layoutControlItemTo.Control = dateEditTo;
            layoutControlItemTo.Location = new System.Drawing.Point(176, 0);
            layoutControlItemTo.Name = "layoutControlItemTo";
            layoutControlItemTo.Padding = new DevExpress.XtraLayout.Utils.Padding(15, 2, 2, 2);
            layoutControlItemTo.Size = new System.Drawing.Size(160, 30);
            layoutControlItemTo.Text = "To";
            layoutControlItemTo.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            layoutControlItemTo.TextSize = new System.Drawing.Size(18, 19);
            layoutControlItemTo.TextToControlDistance = 5;
            // 
            // layoutControlItemLoad
            // 
            layoutControlItemLoad.ContentVertAlignment = DevExpress.Utils.VertAlignment.Center;
            layoutControlItemLoad.Control = btnLoadProductOrder;
            layoutControlItemLoad.Location = new System.Drawing.Point(336, 0);
            layoutControlItemLoad.Name = "layoutControlItemLoad";
            layoutControlItemLoad.Size = new System.Drawing.Size(124, 30);
            layoutControlItemLoad.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItemLoad.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            emptySpaceItem1.AllowHotTrack = false;
            emptySpaceItem1.Location = new System.Drawing.Point(460, 0);
            emptySpaceItem1.Name = "emptySpaceItem1";
            emptySpaceItem1.Size = new System.Drawing.Size(520, 30);
            emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // ProductOrderList
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(9F, 19F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(1000, 450);
            Controls.Add(layoutControl1);
            IconOptions.Icon = (System.Drawing.Icon)resources.GetObject("ProductOrderList.IconOptions.Icon");
            Name = "ProductOrderList";
            Text = "Product orders";
            ((System.ComponentModel.ISupportInitialize)layoutControl1).EndInit();
            layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)dateEditTo.Properties.CalendarTimeProperties).EndInit();
            ((System.ComponentModel.ISupportInitialize)dateEditTo.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)bindingSourceMain).EndInit();
            ((System.ComponentModel.ISupportInitialize)dateEditFrom.Properties.CalendarTimeProperties).EndInit();
            ((System.ComponentModel.ISupportInitialize)dateEditFrom.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)gridControlOrder).EndInit();
            ((System.ComponentModel.ISupportInitialize)bindingSourceOrder).EndInit();
            ((System.ComponentModel.ISupportInitialize)gridViewOrder).EndInit();
            ((System.ComponentModel.ISupportInitialize)Root).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItemGrid).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItemFrom).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItemTo).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItemLoad).EndInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem1).EndInit();
            ResumeLayout(false);
        }
    }
}
