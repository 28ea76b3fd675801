// Stands in for DevExpress.XtraGrid (the grid control), which no registry here serves: a WinForms DataGridView shows the main view.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraGrid
{
    public enum ColumnSortMode { Default, Value, DisplayText, Custom }
    public enum ColumnFilterMode { Value, DisplayText }

    /// <summary>Holds the rows of DataSource (DataMember picks a list inside it); MainView shows them in the inner DataGridView.</summary>
    public class GridControl : UserControl, ISupportInitialize, DevExpress.XtraEditors.ISearchControlClient
    {
        public const int InvalidRowHandle = int.MinValue;
        object dataSource; string dataMember = ""; BaseView mainView; bool initializing;
        internal readonly Table Grid = new Table();
        internal readonly Panel Footer = new Panel { Dock = DockStyle.Bottom, Height = 22, Visible = false };

        public GridControl()
        {
            Grid.Dock = DockStyle.Fill;
            Controls.Add(Grid);
            Controls.Add(Footer);
            Grid.Click += (s, e) => OnClick(e);
            Grid.KeyDown += (s, e) => { if (!e.Handled) OnKeyDown(e); };
            Grid.KeyUp += (s, e) => { if (!e.Handled) OnKeyUp(e); };
        }

        public object MenuManager { get; set; }
        public object DataSource { get => dataSource; set { dataSource = value; if (value is BindingSource b) DevExpress.Data.Helpers.ChainedSource.Keep(b); Bind(); } }
        public string DataMember { get => dataMember; set { dataMember = value ?? ""; Bind(); } }
        public BaseView MainView
        {
            get => mainView;
            set { mainView = value; if (value != null) value.GridControl = this; Bind(); }
        }
        public List<BaseView> ViewCollection { get; } = new List<BaseView>();
        public GridLevelNode LevelTree { get; } = new GridLevelNode();
        public Control EmbeddedNavigator { get; } = new Control();
        public RepositoryItemCollection RepositoryItems { get; } = new RepositoryItemCollection();

        void Bind() { if (!initializing) (mainView as GridView)?.Bind(); }
        public void BeginInit() => initializing = true;
        public void EndInit() { initializing = false; Bind(); }
        protected override void OnHandleCreated(EventArgs e) { base.OnHandleCreated(e); (mainView as GridView)?.RefreshData(); }

        // Column widths follow the form when it scales to another font or DPI, as the designer's other sizes do (once: Mono
        // scales a control's location and size in two calls, and the location alone of one a layout places).
        protected override void ScaleControl(SizeF factor, BoundsSpecified specified)
        {
            base.ScaleControl(factor, specified);
            if ((specified & BoundsSpecified.X) != 0 && mainView is GridView view)
                foreach (var column in view.Columns) column.Width = (int)Math.Round(column.Width * factor.Width);
        }
        protected override void Dispose(bool disposing) { if (disposing) (mainView as GridView)?.Detach(); base.Dispose(disposing); }

        public void ExportToXlsx(string path) => (mainView as GridView)?.ExportToXlsx(path);
        /// <summary>A search box's text: only rows showing each of its words in some visible column stay.</summary>
        public void ApplyFindFilter(string text) => (mainView as GridView)?.ApplyFindFilter(text);

        /// <summary>The DataGridView that shows the rows. Enter goes to the view's KeyDown handlers (or closes the cell
        /// editor) instead of moving down a row.</summary>
        internal class Table : DataGridView
        {
            protected override bool IsInputKey(Keys keyData) => (keyData & Keys.KeyCode) == Keys.Enter || base.IsInputKey(keyData);
            protected override bool ProcessDialogKey(Keys keyData)
            {
                if ((keyData & Keys.KeyCode) != Keys.Enter) return base.ProcessDialogKey(keyData);
                if (IsCurrentCellInEditMode) EndEdit();
                return true;
            }
            protected override bool ProcessDataGridViewKey(KeyEventArgs e) => e.KeyCode != Keys.Enter && base.ProcessDataGridViewKey(e);
        }
    }

    public class GridLevelNode
    {
        public string RelationName { get; set; }
        public List<GridLevelNode> Nodes { get; } = new List<GridLevelNode>();
    }

    /// <summary>A total of one field over the grid's rows, shown in the footer.</summary>
    public class GridSummaryItem
    {
        public GridSummaryItem() { }
        public GridSummaryItem(SummaryItemType summaryType, string fieldName, string displayFormat)
        { SummaryType = summaryType; FieldName = fieldName; DisplayFormat = displayFormat; }
        public SummaryItemType SummaryType { get; set; } = SummaryItemType.None;
        public string FieldName { get; set; }
        public string DisplayFormat { get; set; }
        public object SummaryValue { get; internal set; }
    }

    public class GridColumnSummaryItem : GridSummaryItem
    {
        public GridColumnSummaryItem() { }
        public GridColumnSummaryItem(SummaryItemType summaryType, string fieldName, string displayFormat) : base(summaryType, fieldName, displayFormat) { }
    }
}
