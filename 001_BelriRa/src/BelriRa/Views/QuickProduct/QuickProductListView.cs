/*
 * A DevExpress pick-list form that shows a searchable, read-only grid of the Items of a
 * QuickProductViewModel. The constructor builds the controls, binds the view model, loads the
 * items and restores the saved auto-close choice. Double-click, Return or the numeric-pad plus key
 * publishes the focused RestModel through PubSub, then closes the form if auto-close is checked.
 * The Edit button edits the focused row by its ProductId and reloads the list. Escape moves focus
 * to the search box, Escape in an empty search box closes the form, and Down arrow moves from the
 * search box into the grid.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraGrid.Columns;
using BelriRa.Views.RestView;
using NordaRo.Helpers;

namespace BelriRa.Views.QuickProduct
{
    public class QuickProductListView : BaseForm
    {
        /// <summary>
        /// Built with this form; it becomes BindingSource's data source, whose Items member feeds
        /// itemsBindingSource and so the grid.
        /// </summary>
        private readonly QuickProductViewModel _model;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.BindingSource BindingSource;
        private DevExpress.XtraLayout.LayoutControl layoutControl;
        private DevExpress.XtraEditors.SearchControl searchControl;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupRoot;
        private DevExpress.XtraLayout.LayoutControlItem searchLayoutItem;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem;
        private DevExpress.XtraEditors.SimpleButton editButton;
        private DevExpress.XtraLayout.LayoutControlItem editButtonLayoutItem;
        private DevExpress.XtraGrid.GridControl gridControl1;
        private System.Windows.Forms.BindingSource itemsBindingSource;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView;
        private DevExpress.XtraLayout.LayoutControlItem gridLayoutItem;
        private GridColumn extraColumn1;
        private GridColumn extraColumn2;
        private GridColumn extraColumn3;
        private GridColumn extraColumn4;
        private GridColumn extraColumn5;
        private GridColumn extraColumn6;
        private GridColumn extraColumn7;
        private GridColumn extraColumn8;
        private GridColumn extraColumn9;
        private GridColumn extraColumn10;
        private GridColumn extraColumn11;
        private GridColumn extraColumn12;
        private GridColumn extraColumn13;
        private GridColumn extraColumn14;
        private GridColumn extraColumn15;
        private GridColumn extraColumn16;
        private GridColumn extraColumn17;
        private GridColumn extraColumn18;
        private GridColumn extraColumn19;
        private GridColumn extraColumn20;
        private GridColumn extraColumn21;
        private GridColumn extraColumn22;
        private GridColumn extraColumn23;
        private GridColumn extraColumn24;
        private GridColumn gridColumn1;
        private GridColumn gridColumn2;
        private GridColumn gridColumn3;
        private GridColumn gridColumn4;
        private GridColumn gridColumn5;
        private GridColumn gridColumn6;
        private GridColumn gridColumn7;
        private GridColumn gridColumn8;
        private GridColumn gridColumn9;
        private GridColumn gridColumn10;
        private GridColumn gridColumn11;
        private GridColumn gridColumn12;
        private GridColumn gridColumn13;
        private GridColumn gridColumn14;
        private GridColumn gridColumn15;
        private GridColumn gridColumn16;
        private DevExpress.XtraEditors.CheckEdit checkAutoClose;
        private DevExpress.XtraLayout.LayoutControlItem checkAutoCloseLayoutItem;

        public QuickProductListView()
        {
            // Must run first, since BindingSource and the controls are created there; the next
            // line replaces the design-time type with the live model instance.
            InitializeComponent();
            _model = new QuickProductViewModel(this);
            BindingSource.DataSource = _model;
            _model.LoadItems();
            // If the stored value differs from the unchecked default, this raises CheckedChanged,
            // which writes the same value back and saves the config.
            checkAutoClose.Checked = AppConfigManager.Model.AutoCloseQuickProductList;
        }

        protected override void OnShown(EventArgs e)
        {
            // Focusing the grid on show lets Return, plus and arrow keys work at once without
            // clicking.
            gridView.Focus();
            base.OnShown(e);
        }

        private void gridView_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                OnItemApply();
            }
            catch (Exception exception)
            {
                exception.ShowError();
            }
        }

        private void OnItemApply()
        {
            // GetFocusedRow gives null when no row is focused, for example when the list is empty
            // or the search filters out every row, and the cast gives null for any other row type;
            // either way nothing happens.
            var item = gridView.GetFocusedRow() as RestModel;
            if (item == null) return;
            PubSub.PublishAsync(item);
            if (checkAutoClose.Checked) Close();
        }

        private void gridControl1_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Keys.Add is the plus key on the numeric keypad.
                if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Add)
                {
                    OnItemApply();
                }
            }
            catch (Exception exception)
            {
                exception.ShowError();
            }
        }

        private void gridControl1_KeyUp(object sender, KeyEventArgs e)
        {
        }

        /// <summary>
        /// KeyPreview is true, so this form-level handler also sees KeyUp from child controls, and
        /// Escape from the grid sends focus back to the search box.
        /// </summary>
        private void QuickProductListView_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                searchControl.Focus();
            }
        }

        private void searchControl_KeyDown(object sender, KeyEventArgs e)
        {
            // Only an empty search box closes the form on Escape, so a typed filter is not lost by
            // one key press.
            if (e.KeyCode == Keys.Escape && searchControl.Text == "")
            {
                Close();
            }

            // Down arrow is the keyboard route from the search box into the filtered results.
            if (e.KeyCode == Keys.Down)
            {
                searchControl.Properties.Items.Clear();
                gridControl1.Focus();
            }
        }

        private void Edit_Btn_Click(object sender, EventArgs e)
        {
            try
            {
                var item = gridView.GetFocusedRow() as RestModel;
                if (item == null) return;
                _model.EditItem(item.ProductId);
                // Reloading after the edit makes the grid show the changed values.
                _model.LoadItems();
            }
            catch (Exception exception)
            {
                exception.ShowError();
            }
        }

        private void checkAutoClose_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // The choice is saved on every toggle, so it carries over to the next time the
                // form opens.
                AppConfigManager.Model.AutoCloseQuickProductList = checkAutoClose.Checked;
                AppConfigManager.Save();
            }
            catch (Exception exception)
            {
                exception.ShowError();
            }
        }

        protected override void Dispose(bool disposing)
        {
            // components holds the two binding sources, so disposing it releases them with the
            // form.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Grid columns bind to Items elements by FieldName. searchControl filters gridControl1
        /// after a 300 ms typing delay, and the grid view is read-only with incremental search.
        /// KeyPreview is set so the form's KeyUp handler sees keys pressed in child controls.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(QuickProductListView));
            BindingSource = new System.Windows.Forms.BindingSource(components);
            layoutControl = new DevExpress.XtraLayout.LayoutControl();
            checkAutoClose = new DevExpress.XtraEditors.CheckEdit();
            editButton = new DevExpress.XtraEditors.SimpleButton();
            gridControl1 = new DevExpress.XtraGrid.GridControl();
            itemsBindingSource = new System.Windows.Forms.BindingSource(components);
            gridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            gridColumn1 = new GridColumn();
            gridColumn2 = new GridColumn();
            gridColumn3 = new GridColumn();
            gridColumn4 = new GridColumn();
            gridColumn5 = new GridColumn();
            gridColumn6 = new GridColumn();
            gridColumn7 = new GridColumn();
            gridColumn8 = new GridColumn();
            gridColumn9 = new GridColumn();
            gridColumn10 = new GridColumn();
            gridColumn11 = new GridColumn();
            gridColumn12 = new GridColumn();
            gridColumn13 = new GridColumn();
            gridColumn14 = new GridColumn();
            gridColumn15 = new GridColumn();
            gridColumn16 = new GridColumn();
            searchControl = new DevExpress.XtraEditors.SearchControl();
            layoutControlGroupRoot = new DevExpress.XtraLayout.LayoutControlGroup();
            searchLayoutItem = new DevExpress.XtraLayout.LayoutControlItem();
            emptySpaceItem = new DevExpress.XtraLayout.EmptySpaceItem();
            gridLayoutItem = new DevExpress.XtraLayout.LayoutControlItem();
            editButtonLayoutItem = new DevExpress.XtraLayout.LayoutControlItem();
            checkAutoCloseLayoutItem = new DevExpress.XtraLayout.LayoutControlItem();
            extraColumn1 = new GridColumn();
            extraColumn2 = new GridColumn();
            extraColumn3 = new GridColumn();
            extraColumn4 = new GridColumn();
            extraColumn5 = new GridColumn();
            extraColumn6 = new GridColumn();
            extraColumn7 = new GridColumn();
            extraColumn8 = new GridColumn();
            extraColumn9 = new GridColumn();
            extraColumn10 = new GridColumn();
            extraColumn11 = new GridColumn();
            extraColumn12 = new GridColumn();
            extraColumn13 = new GridColumn();
            extraColumn14 = new GridColumn();
            extraColumn15 = new GridColumn();
            extraColumn16 = new GridColumn();
            extraColumn17 = new GridColumn();
            extraColumn18 = new GridColumn();
            extraColumn19 = new GridColumn();
            extraColumn20 = new GridColumn();
            extraColumn21 = new GridColumn();
            extraColumn22 = new GridColumn();
            extraColumn23 = new GridColumn();
            extraColumn24 = new GridColumn();
            ((System.ComponentModel.ISupportInitialize)BindingSource).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControl).BeginInit();
            layoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)checkAutoClose.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gridControl1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)itemsBindingSource).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gridView).BeginInit();
            ((System.ComponentModel.ISupportInitialize)searchControl.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroupRoot).BeginInit();
            ((System.ComponentModel.ISupportInitialize)searchLayoutItem).BeginInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gridLayoutItem).BeginInit();
            ((System.ComponentModel.ISupportInitialize)editButtonLayoutItem).BeginInit();
            ((System.ComponentModel.ISupportInitialize)checkAutoCloseLayoutItem).BeginInit();
            SuspendLayout();
            // 
            // BindingSource
            // 
            BindingSource.DataSource = typeof(QuickProductViewModel);
            // 
            // layoutControl
            // 
            layoutControl.Controls.Add(checkAutoClose);
            layoutControl.Controls.Add(editButton);
            layoutControl.Controls.Add(gridControl1);
            layoutControl.Controls.Add(searchControl);
            layoutControl.Dock = DockStyle.Fill;
            layoutControl.Location = new System.Drawing.Point(0, 0);
            layoutControl.Name = "layoutControl";
            layoutControl.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(1191, 188, 650, 400);
            layoutControl.Root = layoutControlGroupRoot;
            layoutControl.Size = new System.Drawing.Size(800, 450);
            layoutControl.TabIndex = 0;
            layoutControl.Text = "layoutControl";
            // 
            // checkAutoClose
            // 
            checkAutoClose.Location = new System.Drawing.Point(661, 13);
            checkAutoClose.Name = "checkAutoClose";
            checkAutoClose.Properties.Caption = "Auto close";
            checkAutoClose.Size = new System.Drawing.Size(127, 23);
            checkAutoClose.StyleController = layoutControl;
            checkAutoClose.TabIndex = 7;
            checkAutoClose.CheckedChanged += checkAutoClose_CheckedChanged;
            // 
            // editButton
            // 
            editButton.ImageOptions.Image = (System.Drawing.Image)resources.GetObject("editButton.ImageOptions.Image");
            editButton.Location = new System.Drawing.Point(265, 12);
            editButton.Name = "editButton";
            editButton.Size = new System.Drawing.Size(108, 24);
            editButton.StyleController = layoutControl;
            editButton.TabIndex = 6;
            editButton.Text = "Edit";
            editButton.Click += Edit_Btn_Click;
            // 
            // gridControl1
            // 
            gridControl1.DataSource = itemsBindingSource;
            gridControl1.Location = new System.Drawing.Point(12, 42);
            gridControl1.MainView = gridView;
            gridControl1.Name = "gridControl1";
            gridControl1.Size = new System.Drawing.Size(776, 396);
            gridControl1.TabIndex = 5;
            gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { gridView });
            gridControl1.DoubleClick += gridView_DoubleClick;
            gridControl1.KeyDown += gridControl1_KeyDown;
            gridControl1.KeyUp += gridControl1_KeyUp;
            // 
            // itemsBindingSource
            // 
            itemsBindingSource.DataMember = "Items";
            itemsBindingSource.DataSource = BindingSource;
            // 
            // gridView
            // 
            gridView.Columns.AddRange(new GridColumn[]
            {
                gridColumn1, gridColumn2, gridColumn3, gridColumn4, gridColumn5, gridColumn6, gridColumn7, gridColumn8,
                gridColumn9, gridColumn10, gridColumn11, gridColumn12, gridColumn13, gridColumn14, gridColumn15, gridColumn16
            });
            gridView.GridControl = gridControl1;
            gridView.Name = "gridView";
            gridView.OptionsBehavior.AllowIncrementalSearch = true;
            gridView.OptionsBehavior.Editable = false;
            gridView.OptionsBehavior.ReadOnly = true;
            gridView.OptionsView.ColumnAutoWidth = false;
            gridView.OptionsView.ShowGroupPanel = false;
            // 
            // gridColumn1
            // 
            gridColumn1.FieldName = "Field01";
            gridColumn1.Name = "gridColumn1";
            gridColumn1.Visible = true;
            gridColumn1.VisibleIndex = 0;
            gridColumn1.Width = 267;
            // 
            // gridColumn2
            // 
            gridColumn2.FieldName = "Field02";
            gridColumn2.Name = "gridColumn2";
            gridColumn2.Visible = true;
            gridColumn2.VisibleIndex = 5;
            gridColumn2.Width = 167;
            // 
            // gridColumn3
            // 
            gridColumn3.DisplayFormat.FormatString = "N0";
            gridColumn3.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gridColumn3.FieldName = "Field03";
            gridColumn3.Name = "gridColumn3";
            gridColumn3.Width = 69;
            // 
            // gridColumn4
            // 
            gridColumn4.AppearanceCell.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            gridColumn4.AppearanceCell.Options.UseFont = true;
            gridColumn4.DisplayFormat.FormatString = "N2";
            gridColumn4.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gridColumn4.FieldName = "Field04";
            gridColumn4.Name = "gridColumn4";
            gridColumn4.Visible = true;
            gridColumn4.VisibleIndex = 2;
            gridColumn4.Width = 129;
            // 
            // gridColumn5
            // 
            gridColumn5.FieldName = "Field05";
            gridColumn5.Name = "gridColumn5";
            gridColumn5.Visible = true;
            gridColumn5.VisibleIndex = 6;
            // 
            // gridColumn6
            // 
            gridColumn6.FieldName = "Field06";
            gridColumn6.Name = "gridColumn6";
            gridColumn6.Visible = true;
            gridColumn6.VisibleIndex = 3;
            gridColumn6.Width = 99;
            // 
            // gridColumn7
            // 
            gridColumn7.FieldName = "Field07";
            gridColumn7.Name = "gridColumn7";
            gridColumn7.Visible = true;
            gridColumn7.VisibleIndex = 7;
            gridColumn7.Width = 110;
            // 
            // gridColumn8
            // 
            gridColumn8.FieldName = "Field08";
            gridColumn8.Name = "gridColumn8";
            gridColumn8.Visible = true;
            gridColumn8.VisibleIndex = 8;
            gridColumn8.Width = 101;
            // 
            // gridColumn9
            // 
            gridColumn9.FieldName = "Field09";
            gridColumn9.Name = "gridColumn9";
            gridColumn9.Visible = true;
            gridColumn9.VisibleIndex = 10;
            gridColumn9.Width = 114;
            // 
            // gridColumn10
            // 
            gridColumn10.DisplayFormat.FormatString = "N3";
            gridColumn10.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gridColumn10.FieldName = "Field10";
            gridColumn10.Name = "gridColumn10";
            gridColumn10.Visible = true;
            gridColumn10.VisibleIndex = 11;
            gridColumn10.Width = 130;
            // 
            // gridColumn11
            // 
            gridColumn11.DisplayFormat.FormatString = "N2";
            gridColumn11.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gridColumn11.FieldName = "Field11";
            gridColumn11.Name = "gridColumn11";
            gridColumn11.Visible = true;
            gridColumn11.VisibleIndex = 12;
            gridColumn11.Width = 130;
            // 
            // gridColumn12
            // 
            gridColumn12.DisplayFormat.FormatString = "N2";
            gridColumn12.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gridColumn12.FieldName = "Field12";
            gridColumn12.Name = "gridColumn12";
            gridColumn12.Visible = true;
            gridColumn12.VisibleIndex = 13;
            // 
            // gridColumn13
            // 
            gridColumn13.DisplayFormat.FormatString = "N1";
            gridColumn13.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gridColumn13.FieldName = "Field13";
            gridColumn13.Name = "gridColumn13";
            gridColumn13.OptionsColumn.ReadOnly = true;
            gridColumn13.Visible = true;
            gridColumn13.VisibleIndex = 14;
            gridColumn13.Width = 82;
            // 
            // gridColumn14
            // 
            gridColumn14.FieldName = "Field14";
            gridColumn14.Name = "gridColumn14";
            gridColumn14.Visible = true;
            gridColumn14.VisibleIndex = 9;
            gridColumn14.Width = 135;
            // 
            // gridColumn15
            // 
            gridColumn15.FieldName = "Field15";
            gridColumn15.Name = "gridColumn15";
            gridColumn15.Visible = true;
            gridColumn15.VisibleIndex = 4;
            gridColumn15.Width = 67;
            // 
            // gridColumn16
            // 
            gridColumn16.FieldName = "Field16";
            gridColumn16.Name = "gridColumn16";
            gridColumn16.Visible = true;
            gridColumn16.VisibleIndex = 1;
            // 
            // searchControl
            // 
            searchControl.Client = gridControl1;
            searchControl.Location = new System.Drawing.Point(12, 12);
            searchControl.Name = "searchControl";
            searchControl.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[]
            {
                new DevExpress.XtraEditors.Repository.ClearButton(),
                new DevExpress.XtraEditors.Repository.SearchButton()
            });
            searchControl.Properties.Client = gridControl1;
            searchControl.Properties.FindDelay = 300;
            searchControl.Size = new System.Drawing.Size(249, 26);
            searchControl.StyleController = layoutControl;
            searchControl.TabIndex = 4;
            searchControl.KeyDown += searchControl_KeyDown;
            // 
            // layoutControlGroupRoot
            // 
            layoutControlGroupRoot.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            layoutControlGroupRoot.GroupBordersVisible = false;
            layoutControlGroupRoot.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[]
            {
                searchLayoutItem, emptySpaceItem, gridLayoutItem, editButtonLayoutItem, checkAutoCloseLayoutItem
            });
            layoutControlGroupRoot.Name = "Root";
            layoutControlGroupRoot.Size = new System.Drawing.Size(800, 450);
            layoutControlGroupRoot.TextVisible = false;
            // 
            // searchLayoutItem
            // 
            searchLayoutItem.Control = searchControl;
            searchLayoutItem.Location = new System.Drawing.Point(0, 0);
            searchLayoutItem.Name = "searchLayoutItem";
            searchLayoutItem.Size = new System.Drawing.Size(253, 30);
            searchLayoutItem.TextSize = new System.Drawing.Size(0, 0);
            searchLayoutItem.TextVisible = false;
            // 
            // emptySpaceItem
            // 
            emptySpaceItem.AllowHotTrack = false;
            emptySpaceItem.Location = new System.Drawing.Point(365, 0);
            emptySpaceItem.Name = "emptySpaceItem";
            emptySpaceItem.Size = new System.Drawing.Size(284, 30);
            emptySpaceItem.TextSize = new System.Drawing.Size(0, 0);
            // 
            // gridLayoutItem
            // 
            gridLayoutItem.Control = gridControl1;
            gridLayoutItem.Location = new System.Drawing.Point(0, 30);
            gridLayoutItem.Name = "gridLayoutItem";
            gridLayoutItem.Size = new System.Drawing.Size(780, 400);
            gridLayoutItem.TextSize = new System.Drawing.Size(0, 0);
            gridLayoutItem.TextVisible = false;
            // 
            // editButtonLayoutItem
            // 
            editButtonLayoutItem.Control = editButton;
            editButtonLayoutItem.Location = new System.Drawing.Point(253, 0);
            editButtonLayoutItem.Name = "editButtonLayoutItem";
            editButtonLayoutItem.Size = new System.Drawing.Size(112, 30);
            editButtonLayoutItem.TextSize = new System.Drawing.Size(0, 0);
            editButtonLayoutItem.TextVisible = false;
            // 
            // checkAutoCloseLayoutItem
            // 
            checkAutoCloseLayoutItem.ContentHorzAlignment = DevExpress.Utils.HorzAlignment.Center;
            checkAutoCloseLayoutItem.ContentVertAlignment = DevExpress.Utils.VertAlignment.Center;
            checkAutoCloseLayoutItem.Control = checkAutoClose;
            checkAutoCloseLayoutItem.Location = new System.Drawing.Point(649, 0);
            checkAutoCloseLayoutItem.Name = "checkAutoCloseLayoutItem";
            checkAutoCloseLayoutItem.Size = new System.Drawing.Size(131, 30);
            checkAutoCloseLayoutItem.TextSize = new System.Drawing.Size(0, 0);
            checkAutoCloseLayoutItem.TextVisible = false;
            // 
            // extraColumn1
            // 
            extraColumn1.FieldName = "Field01";
            extraColumn1.Name = "extraColumn1";
            extraColumn1.Visible = true;
            extraColumn1.VisibleIndex = 0;
            // 
            // extraColumn2
            // 
            extraColumn2.FieldName = "Field02";
            extraColumn2.Name = "extraColumn2";
            extraColumn2.Visible = true;
            extraColumn2.VisibleIndex = 1;
            // 
            // extraColumn3
            // 
            extraColumn3.FieldName = "Field03";
            extraColumn3.Name = "extraColumn3";
            extraColumn3.Visible = true;
            extraColumn3.VisibleIndex = 2;
            // 
            // extraColumn4
            // 
            extraColumn4.FieldName = "Field04";
            extraColumn4.Name = "extraColumn4";
            extraColumn4.Visible = true;
            extraColumn4.VisibleIndex = 3;
            // 
            // extraColumn5
            // 
            extraColumn5.FieldName = "Field05";
            extraColumn5.Name = "extraColumn5";
            extraColumn5.Visible = true;
            extraColumn5.VisibleIndex = 4;
            // 
            // extraColumn6
            // 
            extraColumn6.FieldName = "Field06";
            extraColumn6.Name = "extraColumn6";
            extraColumn6.Visible = true;
            extraColumn6.VisibleIndex = 5;
            // 
            // extraColumn7
            // 
            extraColumn7.FieldName = "Field07";
            extraColumn7.Name = "extraColumn7";
            extraColumn7.Visible = true;
            extraColumn7.VisibleIndex = 6;
            // 
            // extraColumn8
            // 
            extraColumn8.FieldName = "Field08";
            extraColumn8.Name = "extraColumn8";
            extraColumn8.Visible = true;
            extraColumn8.VisibleIndex = 7;
            // 
            // extraColumn9
            // 
            extraColumn9.FieldName = "Field14";
            extraColumn9.Name = "extraColumn9";
            extraColumn9.Visible = true;
            extraColumn9.VisibleIndex = 8;
            // 
            // extraColumn10
            // 
            extraColumn10.FieldName = "Field15";
            extraColumn10.Name = "extraColumn10";
            extraColumn10.Visible = true;
            extraColumn10.VisibleIndex = 9;
            // 
            // extraColumn11
            // 
            extraColumn11.FieldName = "Field09";
            extraColumn11.Name = "extraColumn11";
            extraColumn11.Visible = true;
            extraColumn11.VisibleIndex = 10;
            // 
            // extraColumn12
            // 
            extraColumn12.FieldName = "Field10";
            extraColumn12.Name = "extraColumn12";
            extraColumn12.Visible = true;
            extraColumn12.VisibleIndex = 11;
            // 
            // extraColumn13
            // 
            extraColumn13.FieldName = "Field11";
            extraColumn13.Name = "extraColumn13";
            extraColumn13.Visible = true;
            extraColumn13.VisibleIndex = 12;
            // 
            // extraColumn14
            // 
            extraColumn14.FieldName = "Field12";
            extraColumn14.Name = "extraColumn14";
            extraColumn14.Visible = true;
            extraColumn14.VisibleIndex = 13;
            // 
            // extraColumn15
            // 
            extraColumn15.FieldName = "Field13";
            extraColumn15.Name = "extraColumn15";
            extraColumn15.OptionsColumn.ReadOnly = true;
            extraColumn15.Visible = true;
            extraColumn15.VisibleIndex = 14;
            // 
            // extraColumn16
            // 
            extraColumn16.FieldName = "Field17";
            extraColumn16.Name = "extraColumn16";
            extraColumn16.Visible = true;
            extraColumn16.VisibleIndex = 15;
            // 
            // extraColumn17
            // 
            extraColumn17.FieldName = "Field18";
            extraColumn17.Name = "extraColumn17";
            extraColumn17.OptionsColumn.ReadOnly = true;
            extraColumn17.Visible = true;
            extraColumn17.VisibleIndex = 16;
            // 
            // extraColumn18
            // 
            extraColumn18.FieldName = "Field19";
            extraColumn18.Name = "extraColumn18";
            extraColumn18.Visible = true;
            extraColumn18.VisibleIndex = 17;
            // 
            // extraColumn19
            // 
            extraColumn19.FieldName = "Field20";
            extraColumn19.Name = "extraColumn19";
            extraColumn19.Visible = true;
            extraColumn19.VisibleIndex = 18;
            // 
            // extraColumn20
            // 
            extraColumn20.FieldName = "Field21";
            extraColumn20.Name = "extraColumn20";
            extraColumn20.OptionsColumn.ReadOnly = true;
            extraColumn20.Visible = true;
            extraColumn20.VisibleIndex = 19;
            // 
            // extraColumn21
            // 
            extraColumn21.FieldName = "Field22";
            extraColumn21.Name = "extraColumn21";
            extraColumn21.Visible = true;
            extraColumn21.VisibleIndex = 20;
            // 
            // extraColumn22
            // 
            extraColumn22.FieldName = "Field23";
            extraColumn22.Name = "extraColumn22";
            extraColumn22.Visible = true;
            extraColumn22.VisibleIndex = 21;
            // 
            // extraColumn23
            // 
            extraColumn23.FieldName = "Field24";
            extraColumn23.Name = "extraColumn23";
            extraColumn23.OptionsColumn.ReadOnly = true;
            extraColumn23.Visible = true;
            extraColumn23.VisibleIndex = 22;
            // 
            // extraColumn24
            // 
            extraColumn24.FieldName = "Field25";
            extraColumn24.Name = "extraColumn24";
            extraColumn24.Visible = true;
            extraColumn24.VisibleIndex = 23;
            // 
            // QuickProductListView
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(9F, 19F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(800, 450);
            Controls.Add(layoutControl);
            IconOptions.Icon = (System.Drawing.Icon)resources.GetObject("$this.IconOptions.Icon");
            KeyPreview = true;
            Name = "QuickProductListView";
            Text = "Quick products";
            KeyUp += QuickProductListView_KeyUp;
            ((System.ComponentModel.ISupportInitialize)BindingSource).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControl).EndInit();
            layoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)checkAutoClose.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)gridControl1).EndInit();
            ((System.ComponentModel.ISupportInitialize)itemsBindingSource).EndInit();
            ((System.ComponentModel.ISupportInitialize)gridView).EndInit();
            ((System.ComponentModel.ISupportInitialize)searchControl.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroupRoot).EndInit();
            ((System.ComponentModel.ISupportInitialize)searchLayoutItem).EndInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem).EndInit();
            ((System.ComponentModel.ISupportInitialize)gridLayoutItem).EndInit();
            ((System.ComponentModel.ISupportInitialize)editButtonLayoutItem).EndInit();
            ((System.ComponentModel.ISupportInitialize)checkAutoCloseLayoutItem).EndInit();
            ResumeLayout(false);
        }
    }
}
