// Stands in for DevExpress.XtraGrid.Columns (grid columns and sort settings), which no registry here serves.
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Text.RegularExpressions;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraGrid.Columns
{
    public class OptionsColumn
    {
        public bool AllowEdit { get; set; } = true;
        public bool ReadOnly { get; set; }
        public bool AllowShowHide { get; set; } = true;
        public bool FixedWidth { get; set; }
        public bool AllowFocus { get; set; } = true;
    }

    /// <summary>One column of a view: the row field it shows (FieldName), its header, place, width and format.</summary>
    public class GridColumn : Component
    {
        string caption, fieldName = ""; bool visible; internal int visibleIndex = -1, width = 75;
        internal GridView View;
        public string Name { get; set; }
        public string FieldName { get => fieldName; set { fieldName = value ?? ""; Changed(); } }
        /// <summary>The header text; without one, the field name split into words.</summary>
        public string Caption { get => caption ?? Regex.Replace(fieldName, "(?<=[a-z0-9])(?=[A-Z])", " "); set { caption = value; Changed(); } }
        public bool Visible
        {
            get => visible;
            set { visible = value; if (!value) visibleIndex = -1; else if (visibleIndex < 0) visibleIndex = 1000; Changed(); }
        }
        public int VisibleIndex { get => visibleIndex; set { visibleIndex = value; visible = value >= 0; Changed(); } }
        public int Width { get => width; set { width = value; Changed(); } }
        public int MinWidth { get; set; } = 20;
        public int MaxWidth { get; set; }
        public FormatInfo DisplayFormat { get; } = new FormatInfo();
        public OptionsColumn OptionsColumn { get; } = new OptionsColumn();
        public AppearanceObject AppearanceCell { get; } = new AppearanceObject();
        public AppearanceObject AppearanceHeader { get; } = new AppearanceObject();
        public RepositoryItem ColumnEdit { get; set; }
        public ColumnFilterMode FilterMode { get; set; }
        public ColumnSortMode SortMode { get; set; }
        public List<GridSummaryItem> Summary { get; } = new List<GridSummaryItem>();
        public GridColumnSummaryItem SummaryItem
        {
            get
            {
                if (!(Summary.FirstOrDefault() is GridColumnSummaryItem s)) Summary.Insert(0, s = new GridColumnSummaryItem());
                return s;
            }
        }
        /// <summary>0 when the view groups its rows by this column, else -1.</summary>
        public int GroupIndex { get => View != null && View.GroupCount > 0 && View.SortInfo.FirstOrDefault()?.Column == this ? 0 : -1; set => View?.SetGroup(this, value); }
        public ColumnSortOrder SortOrder
        {
            get => View?.SortInfo.FirstOrDefault(s => s.Column == this)?.SortOrder ?? ColumnSortOrder.None;
            set { View?.SetSort(this, value); }
        }

        void Changed() => View?.Changed();
        public string GetText(object value) =>
            DisplayFormat.FormatType == FormatType.None && ColumnEdit != null ? ColumnEdit.GetDisplayText(value) : DisplayFormat.GetDisplayText(value);
        public override string ToString() => Caption;
    }

    public class GridColumnCollection : Collection<GridColumn>
    {
        readonly GridView view;
        internal GridColumnCollection(GridView view) { this.view = view; }
        public GridColumn this[string fieldName] => this.FirstOrDefault(c => c.FieldName == fieldName);
        public void AddRange(GridColumn[] columns) { foreach (var c in columns) Add(c); }
        public GridColumn ColumnByFieldName(string fieldName) => this[fieldName];
        protected override void InsertItem(int index, GridColumn item) { item.View = view; base.InsertItem(index, item); view.Changed(); }
        protected override void RemoveItem(int index) { this[index].View = null; base.RemoveItem(index); view.Changed(); }
    }

    public class GridColumnSortInfo
    {
        public GridColumnSortInfo(GridColumn column, ColumnSortOrder sortOrder) { Column = column; SortOrder = sortOrder; }
        public GridColumn Column { get; }
        public ColumnSortOrder SortOrder { get; set; }
    }

    public class GridColumnSortInfoCollection : List<GridColumnSortInfo>
    {
        readonly GridView view;
        internal GridColumnSortInfoCollection(GridView view) { this.view = view; }
        public new void AddRange(IEnumerable<GridColumnSortInfo> items) { base.AddRange(items); view.Changed(); }
    }
}
