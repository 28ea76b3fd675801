/*
 * Shows the analog and replacement items of a product in a DevExpress grid that is bound through
 * two binding sources to an AnalogAndReplacementViewModel and grouped by OperationTypeText. The
 * constructor builds the view model, reads the analog settings, and wires custom group sorting
 * plus expand/collapse handlers. The shared AnalogSetting sets both the order of the groups and
 * which groups may not be collapsed. Once SubscribePubSub has been called, a published product-set
 * change reloads the grid and then restores each group's remembered expansion. Double-click,
 * Return or keypad Add publishes the focused RestModel, and rows are tinted by how close their
 * ShelfLife is.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlClient;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using LanvoLix;
using System.Collections.Generic;
using BelriRa.Views.RestView;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Columns;
using System.Drawing;
using System.Linq;
using BelriRa.Managers.Settings.Models;
using NordaRo.Helpers;

namespace BelriRa.Views.ProductAnalogAndReplacementView
{
    public class AnalogAndReplacementOnRestView : UserControl
    {
        // Track expanded state by group row value: true = expanded, false = collapsed
        private readonly Dictionary<string, bool> _groupExpandedState = new Dictionary<string, bool>();
        /// <summary>
        /// Settings read by GetGroupRank and ShouldPreventClosing; the constructor and
        /// ApplyAnalogGridSettings replace it.
        /// </summary>
        private AnalogSettingModel _analogSetting = new AnalogSettingModel();
        private AnalogAndReplacementViewModel _viewModel;

        private System.ComponentModel.IContainer components;
        private BindingSource viewModelBindingSource;
        private BindingSource itemsBindingSource;
        private DevExpress.XtraGrid.GridControl ReviewGridControl;
        private GridView AnalogReviewGrid;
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
        private GridColumn colOperationTypeText;
        private GridColumn gridColumn16;

        public AnalogAndReplacementOnRestView()
        {
            InitializeComponent();
            // The view model receives this control; binding it to viewModelBindingSource lets
            // itemsBindingSource expose its Items to the grid.
            _viewModel = new AnalogAndReplacementViewModel(this);
            viewModelBindingSource.DataSource = _viewModel;
            AnalogSetting = AppSettingsManager.Manager.GetAnalogSettings();
            ApplyAnalogGridSettings(AnalogReviewGrid, AnalogSetting, "OperationTypeText");
        }

        public AnalogSettingModel AnalogSetting
        {
            get { return _analogSetting; }
            set { _analogSetting = value; }
        }

        #region Grid
        public void ApplyAnalogGridSettings(GridView gridView, AnalogSettingModel setting, string groupFieldName)
        {
            // A null setting becomes a new AnalogSettingModel, so AnalogSetting is non-null after
            // this call; null Items are still handled by the ?. lookups.
            AnalogSetting = setting ?? new AnalogSettingModel();

            // Group by type first (Analog, Zamena)
            gridView.Columns[groupFieldName].GroupIndex = 0;
            gridView.Columns[groupFieldName].SortMode = DevExpress.XtraGrid.ColumnSortMode.Custom;
            gridView.Columns[groupFieldName].SortOrder = DevExpress.Data.ColumnSortOrder.Ascending;

            // Each handler is removed before it is added, so calling this method again leaves one
            // subscription per event, not duplicates.
            gridView.CustomColumnSort -= GridView_CustomColumnSort;
            gridView.CustomColumnSort += GridView_CustomColumnSort;

            gridView.GroupRowCollapsing -= GetExpand;
            gridView.GroupRowCollapsing += GetExpand;

            gridView.GroupRowExpanded -= SetExpand;
            gridView.GroupRowExpanded += SetExpand;

            // Applies only the PreventClosing rule and ignores remembered state, unlike
            // ExpandRows.
            ExpandRow(gridView);
        }
        /// <summary>
        /// Walks the visible rows and restores each group. A remembered state wins: expand if true,
        /// collapse if false. A group with no record is expanded only when its setting forbids
        /// closing; otherwise it keeps the grid's default.
        /// </summary>
        private void ExpandRows(GridView gridView)
        {
            for (int i = 0; i < gridView.RowCount; i++)
            {
                int rowHandle = gridView.GetVisibleRowHandle(i);
                if (!gridView.IsGroupRow(rowHandle)) continue;

                string groupValue = gridView.GetGroupRowValue(rowHandle)?.ToString();
                if (string.IsNullOrWhiteSpace(groupValue)) continue;

                // Keys are the group's display text, so the state survives reloads as long as the
                // same group values reappear.
                if (_groupExpandedState.TryGetValue(groupValue, out bool isExpanded))
                {
                    if (isExpanded)
                        gridView.ExpandGroupRow(rowHandle);
                    else
                        gridView.CollapseGroupRow(rowHandle);
                }
                else
                {
                    if (ShouldPreventClosing(groupValue))
                        gridView.ExpandGroupRow(rowHandle);
                }
            }
        }
        private void ExpandRow(GridView gridView)
        {
            for (int i = 0; i < gridView.RowCount; i++)
            {
                int rowHandle = gridView.GetVisibleRowHandle(i);
                if (!gridView.IsGroupRow(rowHandle)) continue;

                string groupValue = gridView.GetGroupRowValue(rowHandle)?.ToString();
                if (ShouldPreventClosing(groupValue))
                    gridView.ExpandGroupRow(rowHandle);
            }
        }
        public void SubscribePubSub()
        {
            PubSub.OnOnChangeSetProducts += OnRestViewProductId;
        }
        public void UnSubscribePubSub()
        {
            PubSub.OnOnChangeSetProducts -= OnRestViewProductId;
        }

        /// <summary>
        /// Handles the PubSub product-change event; exceptions are written to file so they do not
        /// propagate back to the publisher.
        /// </summary>
        private void OnRestViewProductId(Guid id)
        {
            try
            {
                LoadAnalogAndReplacement(id);
            }
            catch (Exception ex)
            {
                ex.WriteErrorToFile();
            }
        }

        public void LoadAnalogAndReplacement(Guid productId)
        {
            // Load must run first: group rows exist only after Items is refilled, and ExpandRows
            // then reapplies expansion to them.
            _viewModel.Load(productId, AnalogSetting);
            ExpandRows(AnalogReviewGrid);
        }

        private void ReviewGrid_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                ProjectToMainWnd();
            }
            catch (Exception ex)
            {
                ex.WriteErrorToFile();
            }
        }
        /// <summary>
        /// Publishes the focused row so another view can add it as a product; nothing happens when
        /// no row is focused.
        /// </summary>
        private void ProjectToMainWnd()
        {
            RestModel focusedRestModel = (RestModel)AnalogReviewGrid.GetFocusedRow();
            if (focusedRestModel == null) return;
            PubSub.InvokeOnAddProducts(focusedRestModel);
        }
        private void ReviewGridView_KeyDown(object sender, KeyEventArgs e)
        {
            // Keys.Add is the numeric keypad plus key.
            if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Add)
            {
                try
                {
                    ProjectToMainWnd();
                }
                catch (Exception ex)
                {
                    ex.WriteErrorToFile();
                }
            }
        }

        private void AnalogReviewGrid_RowStyle(object sender, RowStyleEventArgs e)
        {
            GridView gridView = (GridView)sender;
            // Negative handles are group rows, which keep the default appearance.
            if (e.RowHandle < 0) return;
            RestModel restModel = (RestModel)gridView.GetRow(e.RowHandle);
            if (restModel == null) return;
            // Rows without a shelf life keep the default appearance.
            if (restModel.ShelfLife == null) return;
            DateTime currentDate = DateTime.Today;
            // Bands are tested from the nearest date outward and the first match wins. Example: a
            // shelf life 45 days ahead fails the one-month test but passes the three-month test,
            // so the row turns Orange. Expired or due-today rows also get white text; eight months
            // or more leaves the row untinted.
            if (restModel.ShelfLife <= currentDate)
            {
                e.Appearance.BackColor = ColorTranslator.FromHtml("#C0F9281B");
                e.Appearance.ForeColor = Color.White;
            }
            else if (restModel.ShelfLife < currentDate.AddMonths(1))
            {
                e.Appearance.BackColor = Color.Pink;
            }
            else if (restModel.ShelfLife < currentDate.AddMonths(3))
            {
                e.Appearance.BackColor = Color.Orange;
            }
            else if (restModel.ShelfLife < currentDate.AddMonths(6))
            {
                e.Appearance.BackColor = ColorTranslator.FromHtml("#C0F5DA1C");
            }
            else if (restModel.ShelfLife < currentDate.AddMonths(8))
            {
                e.Appearance.BackColor = ColorTranslator.FromHtml("#C0FDEFC4");
            }
        }
        private void GridView_CustomColumnSort(object sender, DevExpress.XtraGrid.Views.Base.CustomColumnSortEventArgs e)
        {
            // Other columns keep default sorting because Handled stays false for them.
            if (e.Column.FieldName != "OperationTypeText")
                return;

            // Example: Analog SortOrder 1 and Zamena SortOrder 2 put Analog first. An unrecognised
            // value ranks int.MaxValue and sorts last, and two such values compare equal.
            int rank1 = GetGroupRank(e.Value1?.ToString());
            int rank2 = GetGroupRank(e.Value2?.ToString());

            // Lower rank = higher position; rank comes from the analog settings, unknown values go last
            e.Result = rank1.CompareTo(rank2);
            e.Handled = true;
        }

        /// <summary>
        /// Matches "zamena" or "analog" case-insensitively and returns that category's SortOrder
        /// from the settings. A blank value, an unknown value, or a missing setting item gives
        /// int.MaxValue.
        /// </summary>
        private int GetGroupRank(string value)
        {
            if (string.IsNullOrWhiteSpace(value)) return int.MaxValue;

            if (value.ToLower() == "zamena")
                return AnalogSetting?.Items?.FirstOrDefault(i => i.Category == AnalogCategory.Zamena)?.SortOrder ?? int.MaxValue;
            if (value.ToLower() == "analog")
                return AnalogSetting?.Items?.FirstOrDefault(i => i.Category == AnalogCategory.Analog)?.SortOrder ?? int.MaxValue;
            return int.MaxValue;
        }
        #endregion

        /// <summary>
        /// Runs before a group collapses; clearing Allow cancels the collapse for groups whose
        /// setting forbids closing. The group is recorded as collapsed so that ExpandRows can
        /// restore that state later.
        /// </summary>
        private void GetExpand(object sender, DevExpress.XtraGrid.Views.Base.RowAllowEventArgs e)
        {
            var gridView = sender as GridView;
            if (gridView == null) return;

            string groupValue = gridView.GetGroupRowValue(e.RowHandle)?.ToString();

            if (ShouldPreventClosing(groupValue))
                e.Allow = false;

            if (!string.IsNullOrWhiteSpace(groupValue))
                _groupExpandedState[groupValue] = false;
        }
        /// <summary>
        /// Runs after a group expands and records it as expanded for the next reload.
        /// </summary>
        private void SetExpand(object sender, DevExpress.XtraGrid.Views.Base.RowEventArgs e)
        {
            var gridView = sender as GridView;
            string groupValue = gridView.GetGroupRowValue(e.RowHandle)?.ToString();
            if (!string.IsNullOrWhiteSpace(groupValue))
                _groupExpandedState[groupValue] = true;
        }
        /// <summary>
        /// Returns the PreventClosing flag for the "zamena" or "analog" category, compared
        /// case-insensitively. A blank value, any other value, or a missing setting gives false.
        /// </summary>
        private bool ShouldPreventClosing(string groupValue)
        {
            if (string.IsNullOrWhiteSpace(groupValue)) return false;
            if (groupValue.ToLower() == "zamena")
                return AnalogSetting?.Items?.FirstOrDefault(i => i.Category == AnalogCategory.Zamena)?.PreventClosing ?? false;
            if (groupValue.ToLower() == "analog")
                return AnalogSetting?.Items?.FirstOrDefault(i => i.Category == AnalogCategory.Analog)?.PreventClosing ?? false;
            return false;
        }

        /// <summary>
        /// components owns the binding sources created in InitializeComponent, so disposing it
        /// releases them as well.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the grid: the rows come from Items through itemsBindingSource, there is a single
        /// group level on colOperationTypeText, editing is turned off, and the RowStyle, KeyDown
        /// and DoubleClick handlers are attached.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            itemsBindingSource = new BindingSource(components);
            viewModelBindingSource = new BindingSource(components);
            ReviewGridControl = new DevExpress.XtraGrid.GridControl();
            AnalogReviewGrid = new GridView();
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
            colOperationTypeText = new GridColumn();
            gridColumn16 = new GridColumn();
            ((System.ComponentModel.ISupportInitialize)itemsBindingSource).BeginInit();
            ((System.ComponentModel.ISupportInitialize)viewModelBindingSource).BeginInit();
            ((System.ComponentModel.ISupportInitialize)ReviewGridControl).BeginInit();
            ((System.ComponentModel.ISupportInitialize)AnalogReviewGrid).BeginInit();
            SuspendLayout();
            // 
            // itemsBindingSource
            // 
            itemsBindingSource.DataMember = "Items";
            itemsBindingSource.DataSource = viewModelBindingSource;
            // 
            // viewModelBindingSource
            // 
            viewModelBindingSource.DataSource = typeof(AnalogAndReplacementViewModel);
            // 
            // ReviewGridControl
            // 
            ReviewGridControl.DataSource = itemsBindingSource;
            ReviewGridControl.Dock = DockStyle.Fill;
            ReviewGridControl.Location = new Point(0, 0);
            ReviewGridControl.MainView = AnalogReviewGrid;
            ReviewGridControl.Name = "ReviewGridControl";
            ReviewGridControl.Size = new Size(880, 406);
            ReviewGridControl.TabIndex = 3;
            ReviewGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { AnalogReviewGrid });
            // 
            // AnalogReviewGrid
            // 
            AnalogReviewGrid.Columns.AddRange(new GridColumn[] {
                gridColumn1,
                gridColumn2,
                gridColumn3,
                gridColumn4,
                gridColumn5,
                gridColumn6,
                gridColumn7,
                gridColumn8,
                gridColumn9,
                gridColumn10,
                gridColumn11,
                gridColumn12,
                gridColumn13,
                gridColumn14,
                colOperationTypeText,
                gridColumn16});
            AnalogReviewGrid.CustomizationFormBounds = new Rectangle(1021, 174, 250, 340);
            AnalogReviewGrid.GridControl = ReviewGridControl;
            AnalogReviewGrid.GroupCount = 1;
            AnalogReviewGrid.GroupFormat = "";
            AnalogReviewGrid.Name = "AnalogReviewGrid";
            AnalogReviewGrid.OptionsBehavior.AllowIncrementalSearch = true;
            AnalogReviewGrid.OptionsBehavior.Editable = false;
            AnalogReviewGrid.OptionsBehavior.ReadOnly = true;
            AnalogReviewGrid.OptionsView.ColumnAutoWidth = false;
            AnalogReviewGrid.OptionsView.ShowGroupPanel = false;
            AnalogReviewGrid.SortInfo.AddRange(new GridColumnSortInfo[] {
                new GridColumnSortInfo(colOperationTypeText, DevExpress.Data.ColumnSortOrder.Ascending)});
            AnalogReviewGrid.RowStyle += new RowStyleEventHandler(AnalogReviewGrid_RowStyle);
            AnalogReviewGrid.KeyDown += new KeyEventHandler(ReviewGridView_KeyDown);
            AnalogReviewGrid.DoubleClick += new EventHandler(ReviewGrid_DoubleClick);
            // 
            // gridColumn1
            // 
            gridColumn1.FieldName = "";
            gridColumn1.MaxWidth = 200;
            gridColumn1.Name = "gridColumn1";
            gridColumn1.OptionsColumn.FixedWidth = true;
            gridColumn1.Visible = true;
            gridColumn1.VisibleIndex = 0;
            gridColumn1.Width = 129;
            // 
            // gridColumn2
            // 
            gridColumn2.FieldName = "";
            gridColumn2.Name = "gridColumn2";
            gridColumn2.Visible = true;
            gridColumn2.VisibleIndex = 4;
            gridColumn2.Width = 155;
            // 
            // gridColumn3
            // 
            gridColumn3.DisplayFormat.FormatString = "";
            gridColumn3.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gridColumn3.FieldName = "";
            gridColumn3.Name = "gridColumn3";
            gridColumn3.Width = 44;
            // 
            // gridColumn4
            // 
            gridColumn4.AppearanceCell.Font = new Font("", 12F, FontStyle.Bold);
            gridColumn4.AppearanceCell.Options.UseFont = true;
            gridColumn4.DisplayFormat.FormatString = "";
            gridColumn4.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gridColumn4.FieldName = "";
            gridColumn4.Name = "gridColumn4";
            gridColumn4.Visible = true;
            gridColumn4.VisibleIndex = 3;
            gridColumn4.Width = 53;
            // 
            // gridColumn5
            // 
            gridColumn5.FieldName = "";
            gridColumn5.Name = "gridColumn5";
            // 
            // gridColumn6
            // 
            gridColumn6.FieldName = "";
            gridColumn6.Name = "gridColumn6";
            gridColumn6.Visible = true;
            gridColumn6.VisibleIndex = 1;
            gridColumn6.Width = 47;
            // 
            // gridColumn7
            // 
            gridColumn7.FieldName = "";
            gridColumn7.Name = "gridColumn7";
            gridColumn7.Width = 110;
            // 
            // gridColumn8
            // 
            gridColumn8.FieldName = "";
            gridColumn8.Name = "gridColumn8";
            gridColumn8.Width = 101;
            // 
            // gridColumn9
            // 
            gridColumn9.FieldName = "";
            gridColumn9.Name = "gridColumn9";
            gridColumn9.Width = 114;
            // 
            // gridColumn10
            // 
            gridColumn10.DisplayFormat.FormatString = "";
            gridColumn10.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gridColumn10.FieldName = "";
            gridColumn10.Name = "gridColumn10";
            gridColumn10.Width = 130;
            // 
            // gridColumn11
            // 
            gridColumn11.DisplayFormat.FormatString = "";
            gridColumn11.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gridColumn11.FieldName = "";
            gridColumn11.Name = "gridColumn11";
            gridColumn11.Width = 130;
            // 
            // gridColumn12
            // 
            gridColumn12.DisplayFormat.FormatString = "";
            gridColumn12.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gridColumn12.FieldName = "";
            gridColumn12.Name = "gridColumn12";
            // 
            // gridColumn13
            // 
            gridColumn13.DisplayFormat.FormatString = "";
            gridColumn13.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gridColumn13.FieldName = "";
            gridColumn13.Name = "gridColumn13";
            gridColumn13.OptionsColumn.ReadOnly = true;
            gridColumn13.Width = 82;
            // 
            // gridColumn14
            // 
            gridColumn14.FieldName = "";
            gridColumn14.Name = "gridColumn14";
            gridColumn14.Width = 142;
            // 
            // colOperationTypeText
            // 
            colOperationTypeText.FieldName = "OperationTypeText";
            colOperationTypeText.Name = "colOperationTypeText";
            colOperationTypeText.Visible = true;
            colOperationTypeText.VisibleIndex = 4;
            colOperationTypeText.Width = 226;
            // 
            // gridColumn16
            // 
            gridColumn16.FieldName = "";
            gridColumn16.Name = "gridColumn16";
            gridColumn16.Visible = true;
            gridColumn16.VisibleIndex = 2;
            // 
            // AnalogAndReplacementOnRestView
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(ReviewGridControl);
            Name = "AnalogAndReplacementOnRestView";
            Size = new Size(880, 406);
            ((System.ComponentModel.ISupportInitialize)itemsBindingSource).EndInit();
            ((System.ComponentModel.ISupportInitialize)viewModelBindingSource).EndInit();
            ((System.ComponentModel.ISupportInitialize)ReviewGridControl).EndInit();
            ((System.ComponentModel.ISupportInitialize)AnalogReviewGrid).EndInit();
            ResumeLayout(false);
        }
    }
}
