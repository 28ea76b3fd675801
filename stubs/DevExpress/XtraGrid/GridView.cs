// Stands in for DevExpress.XtraGrid views (BaseView, ColumnView, GridView), which no registry here serves: the rows, sorting,
// grouping, focus, editing and styling of the grid, shown through the GridControl's DataGridView in virtual mode.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Security;
using System.Text;
using System.Windows.Forms;
using System.Xml.Linq;
using DevExpress.Data;
using DevExpress.Data.Helpers;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace DevExpress.XtraGrid.Views.Base
{
    public class BaseView : Component, ISupportInitialize
    {
        GridControl grid;
        public string Name { get; set; }
        public GridControl GridControl { get => grid; set { grid = value; OnAttach(); } }
        internal virtual void OnAttach() { }
        /// <summary>
        /// Both are empty, so a change made between them takes effect at once. DevExpress holds
        /// view updates until EndInit.
        /// </summary>
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class ColumnView : BaseView { }
}

namespace DevExpress.XtraGrid.Views.Grid
{
    public class GridOptionsView
    {
        /// <summary>
        /// ShowGroupPanel and ShowDetailButtons are only stored here, and no group panel or detail
        /// button is ever drawn. DevExpress shows a group panel by default.
        /// </summary>
        public bool ShowGroupPanel { get; set; } = true;
        public bool ColumnAutoWidth { get; set; } = true;
        public bool ShowFooter { get; set; }
        public bool ShowIndicator { get; set; } = true;
        public bool ShowGroupExpandCollapseButtons { get; set; } = true;
        public bool ShowColumnHeaders { get; set; } = true;
        public bool ShowDetailButtons { get; set; } = true;
    }

    public class GridOptionsBehavior
    {
        public bool AllowIncrementalSearch { get; set; }
        public bool Editable { get; set; } = true;
        public bool ReadOnly { get; set; }
        public bool AutoExpandAllGroups { get; set; }
    }

    public class GridOptionsSelection
    {
        public bool EnableAppearanceFocusedCell { get; set; } = true;
        public bool MultiSelect { get; set; }
    }

    public class GridViewAppearances
    {
        public AppearanceObject Row { get; } = new AppearanceObject();
        public AppearanceObject HeaderPanel { get; } = new AppearanceObject();
        public AppearanceObject FooterPanel { get; } = new AppearanceObject();
    }

    /// <summary>The rows of the grid's list in the visible columns. A row handle is the row's place after sorting
    /// (and filtering); a group row has handle -1, -2, … Rows of a collapsed group are not shown.</summary>
    public class GridView : ColumnView
    {
        class Group { public object Value; public bool Expanded; public readonly List<int> Rows = new List<int>(); }
        IList list; List<object> data = new List<object>(); List<Group> groups = new List<Group>(); List<int> vis = new List<int>();
        List<GridColumn> shown = new List<GridColumn>();
        int focused = GridControl.InvalidRowHandle; string find, search = "", layoutKey; bool syncing, pushing; GridColumn focusedColumn;
        DataGridView hooked; Font bold;

        public GridView() { Columns = new GridColumnCollection(this); SortInfo = new GridColumnSortInfoCollection(this); }
        public GridColumnCollection Columns { get; }
        public GridColumnSortInfoCollection SortInfo { get; }
        public GridOptionsView OptionsView { get; } = new GridOptionsView();
        public GridOptionsBehavior OptionsBehavior { get; } = new GridOptionsBehavior();
        public GridOptionsSelection OptionsSelection { get; } = new GridOptionsSelection();
        public GridViewAppearances Appearance { get; } = new GridViewAppearances();
        /// <summary>
        /// DetailHeight, CustomizationFormBounds and FocusRectStyle are only stored and change
        /// nothing on screen. In DevExpress, FocusRectStyle sets how the focus rectangle is drawn.
        /// </summary>
        public int DetailHeight { get; set; }
        public Rectangle CustomizationFormBounds { get; set; }
        public DrawFocusRectStyle FocusRectStyle { get; set; }
        /// <summary>
        /// Only the first sort key groups rows here, so there is at most one group level.
        /// DevExpress groups by every column given a GroupIndex.
        /// </summary>
        public int GroupCount { get; set; }
        public string GroupFormat { get; set; } = "{0}: {1}";

        public event FocusedRowChangedEventHandler FocusedRowChanged;
        public event CellValueChangedEventHandler CellValueChanged;
        public event RowStyleEventHandler RowStyle;
        public event RowCellStyleEventHandler RowCellStyle;
        public event CustomColumnSortEventHandler CustomColumnSort;
        public event CustomRowCellEditEventHandler CustomRowCellEdit;
        public event RowAllowEventHandler GroupRowCollapsing;
        public event PopupMenuShowingEventHandler PopupMenuShowing;
        public event RowEventHandler GroupRowExpanded;
        public event ColumnEventHandler ColumnWidthChanged;
        public event EventHandler ColumnPositionChanged, RowCountChanged, Click, DoubleClick;
        public event KeyEventHandler KeyDown, KeyUp;

        DataGridView G => GridControl?.Grid;
        public int RowCount => vis.Count;
        public int FocusedRowHandle { get => focused; set => SetFocus(value, true); }
        public GridColumn FocusedColumn
        {
            get => G?.CurrentCell != null && G.CurrentCell.ColumnIndex < shown.Count ? shown[G.CurrentCell.ColumnIndex]
                : focusedColumn ?? Columns.Where(c => c.Visible).OrderBy(c => c.VisibleIndex).FirstOrDefault();
            set { focusedColumn = value; int c = shown.IndexOf(value), r = vis.IndexOf(focused); if (c >= 0 && r >= 0 && G.RowCount > r) G.CurrentCell = G[c, r]; }
        }

        public object GetRow(int rowHandle) => rowHandle >= 0 && rowHandle < data.Count ? data[rowHandle] : null;
        public object GetFocusedRow() => GetRow(focused);
        public object GetRowCellValue(int rowHandle, GridColumn column) => Value(GetRow(rowHandle), column?.FieldName);
        public int GetVisibleRowHandle(int rowVisibleIndex) => rowVisibleIndex >= 0 && rowVisibleIndex < vis.Count ? vis[rowVisibleIndex] : GridControl.InvalidRowHandle;
        public bool IsGroupRow(int rowHandle) => rowHandle < 0 && rowHandle != GridControl.InvalidRowHandle && -rowHandle - 1 < groups.Count;
        public object GetGroupRowValue(int rowHandle) => IsGroupRow(rowHandle) ? groups[-rowHandle - 1].Value : null;
        public void ExpandGroupRow(int rowHandle) => SetExpanded(rowHandle, true);
        public void CollapseGroupRow(int rowHandle) => SetExpanded(rowHandle, false);
        public bool Focus() => G?.Focus() ?? false;
        public bool IsFocusedView => G?.ContainsFocus ?? false;
        public void StopIncrementalSearch() => search = "";
        public void ApplyFindFilter(string text) { find = text; RefreshData(); }
        public void ClearFindFilter() => ApplyFindFilter(null);

        public int LocateByValue(string fieldName, object value)
        {
            for (int i = 0; i < data.Count; i++) if (Equals(Value(data[i], fieldName), value)) return i;
            return GridControl.InvalidRowHandle;
        }

        public int[] GetSelectedRows()
        {
            var g = G;
            var rows = g == null || !g.IsHandleCreated ? new int[0] :
                g.SelectedRows.Cast<DataGridViewRow>().Where(r => r.Index < vis.Count).Select(r => vis[r.Index]).OrderBy(h => h).ToArray();
            return rows.Length > 0 || focused == GridControl.InvalidRowHandle ? rows : new[] { focused };
        }

        /// <summary>Writes the value into the row object's field (converted to the field's type) and raises CellValueChanged.</summary>
        public void SetRowCellValue(int rowHandle, GridColumn column, object value)
        {
            var row = GetRow(rowHandle);
            var p = row == null || string.IsNullOrEmpty(column?.FieldName) ? null : TypeDescriptor.GetProperties(row)[column.FieldName];
            if (p == null || p.IsReadOnly) return;
            object v;
            try { v = To(value, p.PropertyType); } catch (Exception) { return; }
            p.SetValue(row, v);
            CellValueChanged?.Invoke(this, new CellValueChangedEventArgs(rowHandle, column, v));
            G?.Invalidate();
        }

        public GridHitInfo CalcHitInfo(Point point)
        {
            var hi = new GridHitInfo { HitPoint = point };
            if (G == null) return hi;
            var t = G.HitTest(point.X, point.Y);
            if (t.RowIndex >= 0 && t.RowIndex < vis.Count)
            {
                hi.RowHandle = vis[t.RowIndex]; hi.InRow = true;
                hi.InRowCell = t.Type == DataGridViewHitTestType.Cell && hi.RowHandle >= 0;
            }
            if (t.ColumnIndex >= 0 && t.ColumnIndex < shown.Count) { hi.Column = shown[t.ColumnIndex]; hi.InColumn = t.Type == DataGridViewHitTestType.ColumnHeader; }
            return hi;
        }

        internal override void OnAttach()
        {
            var g = G;
            if (g == null || hooked == g || GridControl.MainView != this) return;
            hooked = g;
            g.VirtualMode = true; g.AutoGenerateColumns = false; g.AllowUserToAddRows = false; g.AllowUserToDeleteRows = false;
            g.AllowUserToResizeRows = false; g.AllowUserToOrderColumns = true; g.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            g.BackgroundColor = SystemColors.Window; g.BorderStyle = BorderStyle.None; g.EditMode = DataGridViewEditMode.EditOnKeystrokeOrF2;
            g.CellValueNeeded += (s, e) => e.Value = CellValue(e.RowIndex, e.ColumnIndex);
            g.CellValuePushed += (s, e) =>
            {
                if (e.RowIndex >= vis.Count || vis[e.RowIndex] < 0) return;
                pushing = true;
                var v = e.Value is bool b && shown[e.ColumnIndex].ColumnEdit is RepositoryItemCheckEdit ce ? (b ? ce.ValueChecked : ce.ValueUnchecked) : e.Value;
                try { SetRowCellValue(vis[e.RowIndex], shown[e.ColumnIndex], v); } finally { pushing = false; }
            };
            g.CellFormatting += OnCellFormatting;
            g.CellPainting += (s, e) =>
            {
                if (e.RowIndex < 0 || e.RowIndex >= vis.Count || vis[e.RowIndex] >= 0 || e.Value is string) return;
                e.Paint(e.ClipBounds, DataGridViewPaintParts.All & ~DataGridViewPaintParts.ContentForeground);
                e.Handled = true;
            };
            g.CellBeginEdit += (s, e) => e.Cancel = e.RowIndex >= vis.Count || !CanEdit(vis[e.RowIndex], shown[e.ColumnIndex]);
            g.CurrentCellDirtyStateChanged += (s, e) => { if (g.IsCurrentCellDirty && g.CurrentCell is DataGridViewCheckBoxCell) g.CommitEdit(DataGridViewDataErrorContexts.Commit); };
            g.CurrentCellChanged += (s, e) => { if (!syncing && g.CurrentCell != null && g.CurrentCell.RowIndex < vis.Count) SetFocus(vis[g.CurrentCell.RowIndex], false); };
            g.CellContentClick += OnCellContentClick;
            g.CellMouseDown += (s, e) =>
            {
                if (e.RowIndex < 0 || e.RowIndex >= vis.Count) return;
                if (e.Button == MouseButtons.Right && e.ColumnIndex >= 0) { g.CurrentCell = g[e.ColumnIndex, e.RowIndex]; PopupMenuShowing?.Invoke(this, new PopupMenuShowingEventArgs()); }
                if (e.Button == MouseButtons.Left && e.Clicks == 1 && vis[e.RowIndex] < 0) Toggle(vis[e.RowIndex]);
            };
            g.ColumnHeaderMouseClick += (s, e) =>
            {
                if (e.Button != MouseButtons.Left || e.ColumnIndex >= shown.Count) return;
                var c = shown[e.ColumnIndex];
                var order = c.SortOrder == ColumnSortOrder.Ascending ? ColumnSortOrder.Descending : ColumnSortOrder.Ascending;
                if (SortInfo.Count > GroupCount) SortInfo.RemoveRange(GroupCount, SortInfo.Count - GroupCount);
                SetSort(c, order);
            };
            g.KeyDown += (s, e) =>
            {
                KeyDown?.Invoke(this, e);
                if (e.Handled || !IsGroupRow(focused)) return;
                if (e.KeyCode == Keys.Right || e.KeyCode == Keys.Add) ExpandGroupRow(focused);
                if (e.KeyCode == Keys.Left || e.KeyCode == Keys.Subtract) CollapseGroupRow(focused);
            };
            g.KeyUp += (s, e) => KeyUp?.Invoke(this, e);
            g.KeyPress += (s, e) => IncrementalSearch(e);
            g.MouseClick += (s, e) => Click?.Invoke(this, new DXMouseEventArgs(e.Button, e.Clicks, e.X, e.Y, e.Delta));
            g.MouseDoubleClick += (s, e) => DoubleClick?.Invoke(this, new DXMouseEventArgs(e.Button, e.Clicks, e.X, e.Y, e.Delta));
            g.ColumnWidthChanged += (s, e) =>
            {
                GridControl.Footer.Invalidate();
                if (syncing || !(e.Column.Tag is GridColumn c)) return;
                c.width = e.Column.Width;
                ColumnWidthChanged?.Invoke(this, new ColumnEventArgs(c));
            };
            g.ColumnDisplayIndexChanged += (s, e) =>
            {
                if (syncing) return;
                foreach (DataGridViewColumn dc in g.Columns) ((GridColumn)dc.Tag).visibleIndex = dc.DisplayIndex;
                ColumnPositionChanged?.Invoke(this, EventArgs.Empty);
            };
            g.DataError += (s, e) => e.ThrowException = false;
            g.Scroll += (s, e) => GridControl.Footer.Invalidate();
            GridControl.Footer.Paint += OnFooterPaint;
        }

        internal void Bind()
        {
            OnAttach();
            var l = GridControl == null ? null : ListBindingHelper.GetList(GridControl.DataSource, GridControl.DataMember) as IList;
            if (!ReferenceEquals(l, list)) { Detach(); list = l; layoutKey = null; }
            if (l is IBindingList b) { b.ListChanged -= OnListChanged; b.ListChanged += OnListChanged; }
            if (l is BindingSource n) { n.PositionChanged -= OnPositionChanged; n.PositionChanged += OnPositionChanged; }
            if (l is BindingSource c) ChainedSource.Follow(c);
            RefreshData();
        }

        /// <summary>Stops following the list (when it is replaced or the grid is disposed).</summary>
        internal void Detach()
        {
            if (list is IBindingList a) a.ListChanged -= OnListChanged;
            if (list is BindingSource p) p.PositionChanged -= OnPositionChanged;
        }

        void OnListChanged(object sender, ListChangedEventArgs e)
        {
            if (e.ListChangedType == ListChangedType.ItemChanged && SortInfo.Count == 0 && string.IsNullOrEmpty(find)) { G?.Invalidate(); GridControl?.Footer.Invalidate(); }
            else RefreshData();
        }

        /// <summary>A BindingSource's Position and the focused row follow each other.</summary>
        void OnPositionChanged(object sender, EventArgs e)
        {
            var bs = (BindingSource)sender;
            int h = bs.Position >= 0 && bs.Position < bs.Count ? data.IndexOf(bs[bs.Position]) : -1;
            if (h >= 0) SetFocus(h, true);
        }

        internal void Changed() { if (GridControl?.IsHandleCreated == true) RefreshData(); }

        /// <summary>Reads the list again: filters, sorts and groups its rows, keeps the focused row object focused.</summary>
        public void RefreshData()
        {
            // A chained binding source whose member Mono dropped lists the parent's item; the member is then the item's list
            // whose rows have this grid's columns, or its only list. While the parent has no position
            // yet the member cannot be named, and the item is no row of the grid.
            if (ChainedSource.Renaming || list is BindingSource child && ChainedSource.Name(child, Columns.Select(c => c.FieldName), true, GridControl)) return;
            var keep = GetFocusedRow(); int prev = focused, count = vis.Count;
            IEnumerable<object> rows = list?.Cast<object>() ?? Enumerable.Empty<object>();
            if (!string.IsNullOrEmpty(find))
            {
                var words = find.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                var cols = Columns.Where(c => c.Visible).ToList();
                rows = rows.Where(r => words.All(w => cols.Any(c => c.GetText(Value(r, c.FieldName)).IndexOf(w, StringComparison.CurrentCultureIgnoreCase) >= 0)));
            }
            var keys = SortInfo.Where(s => s.Column != null && s.SortOrder != ColumnSortOrder.None).ToList();
            IOrderedEnumerable<object> sorted = null;
            foreach (var k in keys)
            {
                var c = k.Column; var cmp = Comparer<object>.Create((a, b) => Compare(c, a, b));
                Func<object, object> key = r => Value(r, c.FieldName);
                bool asc = k.SortOrder == ColumnSortOrder.Ascending;
                sorted = sorted == null ? (asc ? rows.OrderBy(key, cmp) : rows.OrderByDescending(key, cmp)) : asc ? sorted.ThenBy(key, cmp) : sorted.ThenByDescending(key, cmp);
            }
            data = (sorted ?? rows).ToList();

            var old = groups; groups = new List<Group>();
            var gc = GroupCount > 0 ? keys.FirstOrDefault()?.Column : null;
            for (int i = 0; gc != null && i < data.Count; i++)
            {
                var v = Value(data[i], gc.FieldName);
                if (groups.Count == 0 || !Equals(groups[groups.Count - 1].Value, v))
                    groups.Add(new Group { Value = v, Expanded = old.FirstOrDefault(o => Equals(o.Value, v))?.Expanded ?? OptionsBehavior.AutoExpandAllGroups });
                groups[groups.Count - 1].Rows.Add(i);
            }
            BuildVisible();

            int at = keep == null ? -1 : data.IndexOf(keep);
            focused = at >= 0 ? at : data.Count == 0 ? GridControl.InvalidRowHandle : prev < 0 ? 0 : Math.Min(prev, data.Count - 1);
            if (focused != GridControl.InvalidRowHandle && !vis.Contains(focused)) focused = vis.Count > 0 ? vis[0] : GridControl.InvalidRowHandle;
            SyncSoon();
            // FocusedRowChanged tells of a new focused row handle; a reload that keeps the handle raises none.
            if (focused != prev) FocusedRowChanged?.Invoke(this, new FocusedRowChangedEventArgs(prev, focused));
            if (count != vis.Count) RowCountChanged?.Invoke(this, EventArgs.Empty);
        }

        void BuildVisible()
        {
            vis = groups.Count == 0 ? Enumerable.Range(0, data.Count).ToList() : new List<int>();
            for (int i = 0; i < groups.Count; i++) { vis.Add(-i - 1); if (groups[i].Expanded) vis.AddRange(groups[i].Rows); }
        }

        void SetFocus(int handle, bool move)
        {
            if (!vis.Contains(handle))
            {
                var g = groups.FirstOrDefault(x => x.Rows.Contains(handle));
                if (handle != GridControl.InvalidRowHandle && g == null) return;
                if (g != null) { g.Expanded = true; BuildVisible(); move = true; }
            }
            var prev = focused; focused = handle;
            if (move) SyncSoon();
            if (list is BindingSource bs && GetRow(handle) is object row && bs.IndexOf(row) is int i && i >= 0 && bs.Position != i) bs.Position = i;
            if (prev != handle) FocusedRowChanged?.Invoke(this, new FocusedRowChangedEventArgs(prev, handle));
        }

        void SetExpanded(int handle, bool expand)
        {
            if (!IsGroupRow(handle) || groups[-handle - 1].Expanded == expand) return;
            if (!expand) { var a = new RowAllowEventArgs(handle); GroupRowCollapsing?.Invoke(this, a); if (!a.Allow) return; }
            groups[-handle - 1].Expanded = expand; BuildVisible();
            if (!vis.Contains(focused)) SetFocus(handle, false);
            SyncSoon();
            if (expand) GroupRowExpanded?.Invoke(this, new RowEventArgs(handle));
        }

        void Toggle(int handle) => SetExpanded(handle, !groups[-handle - 1].Expanded);

        internal void SetSort(GridColumn column, ColumnSortOrder order)
        {
            var s = SortInfo.FirstOrDefault(x => x.Column == column);
            if (order == ColumnSortOrder.None) SortInfo.Remove(s);
            else if (s == null) SortInfo.Add(new GridColumnSortInfo(column, order));
            else s.SortOrder = order;
            RefreshData();
        }

        internal void SetGroup(GridColumn column, int index)
        {
            var s = SortInfo.FirstOrDefault(x => x.Column == column);
            if (index < 0) { if (GroupCount > 0 && SortInfo.IndexOf(s) == 0) GroupCount = 0; RefreshData(); return; }
            SortInfo.Remove(s);
            SortInfo.Insert(0, s ?? new GridColumnSortInfo(column, ColumnSortOrder.Ascending));
            GroupCount = 1; layoutKey = null; RefreshData();
        }

        int Compare(GridColumn c, object a, object b)
        {
            if (c.SortMode == ColumnSortMode.Custom && CustomColumnSort != null)
            {
                var e = new CustomColumnSortEventArgs(c, a, b);
                CustomColumnSort(this, e);
                if (e.Handled) return e.Result;
            }
            if (a == null || b == null) return a == null ? (b == null ? 0 : -1) : 1;
            return a is IComparable x && a.GetType() == b.GetType() ? x.CompareTo(b) : string.Compare(a.ToString(), b.ToString(), StringComparison.CurrentCulture);
        }

        static object Value(object row, string field)
        {
            if (string.IsNullOrEmpty(field)) return null;
            foreach (var part in field.Split('.')) row = row == null ? null : TypeDescriptor.GetProperties(row)[part]?.GetValue(row);
            return row;
        }

        static object To(object value, Type type)
        {
            var t = Nullable.GetUnderlyingType(type) ?? type;
            if (value == null || value is DBNull || (value is string s0 && s0.Trim() == "" && t != typeof(string)))
                return t == type && t.IsValueType ? Activator.CreateInstance(t) : null;
            if (t.IsInstanceOfType(value)) return value;
            if (value is string s && !t.IsEnum && Type.GetTypeCode(t) >= TypeCode.SByte && Type.GetTypeCode(t) <= TypeCode.Decimal)
                return Convert.ChangeType(decimal.TryParse(s, NumberStyles.Any, CultureInfo.CurrentCulture, out var d) ? d : decimal.Parse(s, NumberStyles.Any, CultureInfo.InvariantCulture), t);
            if (value is string text) return TypeDescriptor.GetConverter(t).ConvertFromString(null, CultureInfo.CurrentCulture, text.Trim());
            return Convert.ChangeType(value, t, CultureInfo.CurrentCulture);
        }

        bool CanEdit(int handle, GridColumn c) =>
            handle >= 0 && OptionsBehavior.Editable && !OptionsBehavior.ReadOnly && c.OptionsColumn.AllowEdit && !c.OptionsColumn.ReadOnly && c.ColumnEdit?.ReadOnly != true;

        void SyncSoon()
        {
            if (pushing && G != null && G.IsHandleCreated) G.BeginInvoke((Action)Sync); else Sync();
        }

        /// <summary>Puts the visible columns and the row count into the DataGridView and moves its current cell to the focused row.</summary>
        internal void Sync()
        {
            var g = G;
            if (g == null || GridControl.MainView != this || !GridControl.IsHandleCreated) return;
            OnAttach();
            syncing = true;
            try
            {
                Layout(g);
                int n = g.ColumnCount > 0 ? vis.Count : 0;
                if (g.RowCount != n) g.RowCount = n;
                int r = vis.IndexOf(focused);
                if (r >= 0 && r < g.RowCount && (g.CurrentCell == null || g.CurrentCell.RowIndex != r))
                    g.CurrentCell = g[Math.Max(0, shown.IndexOf(focusedColumn)), r];
                foreach (DataGridViewColumn dc in g.Columns)
                {
                    var o = ((GridColumn)dc.Tag).SortOrder;
                    dc.HeaderCell.SortGlyphDirection = o == ColumnSortOrder.Ascending ? SortOrder.Ascending : o == ColumnSortOrder.Descending ? SortOrder.Descending : SortOrder.None;
                }
                g.Invalidate(); GridControl.Footer.Invalidate();
            }
            finally { syncing = false; }
        }

        void Layout(DataGridView g)
        {
            g.RowHeadersVisible = OptionsView.ShowIndicator;
            g.ColumnHeadersVisible = OptionsView.ShowColumnHeaders;
            g.MultiSelect = OptionsSelection.MultiSelect;
            g.AutoSizeColumnsMode = OptionsView.ColumnAutoWidth ? DataGridViewAutoSizeColumnsMode.Fill : DataGridViewAutoSizeColumnsMode.None;
            GridControl.Footer.Visible = OptionsView.ShowFooter;
            if (Appearance.Row.FontSet) g.DefaultCellStyle.Font = Appearance.Row.Font;
            g.RowTemplate.Height = (g.DefaultCellStyle.Font ?? g.Font).Height + 9;
            if (Appearance.HeaderPanel.FontSet) g.ColumnHeadersDefaultCellStyle.Font = Appearance.HeaderPanel.Font;
            var grouped = GroupCount > 0 ? SortInfo.FirstOrDefault()?.Column : null;
            var cols = Columns.Where(c => c.Visible && c != grouped).OrderBy(c => c.VisibleIndex).ToList();
            for (int i = 0; i < cols.Count; i++) cols[i].visibleIndex = i;
            var key = string.Join("|", cols.Select(c => c.FieldName + "/" + c.Caption + "/" + c.ColumnEdit?.GetHashCode()));
            if (key != layoutKey)
            {
                layoutKey = key; shown = cols;
                g.RowCount = 0; g.Columns.Clear();
                var props = list == null ? null : ListBindingHelper.GetListItemProperties(list);
                foreach (var c in cols)
                {
                    var t = string.IsNullOrEmpty(c.FieldName) ? null : props?.Find(c.FieldName, false)?.PropertyType;
                    DataGridViewColumn dc = c.ColumnEdit is RepositoryItemCheckEdit || (c.ColumnEdit == null && (t == typeof(bool) || t == typeof(bool?))) ? new DataGridViewCheckBoxColumn()
                        : c.ColumnEdit is RepositoryItemHyperLinkEdit ? new DataGridViewLinkColumn()
                        : c.ColumnEdit is RepositoryItemButtonEdit b && b.TextEditStyle != TextEditStyles.Standard ? new DataGridViewButtonColumn()
                        : (DataGridViewColumn)new DataGridViewTextBoxColumn();
                    dc.Name = c.Name; dc.HeaderText = c.Caption; dc.Tag = c; dc.SortMode = DataGridViewColumnSortMode.Programmatic;
                    dc.MinimumWidth = Math.Max(2, c.MinWidth); dc.FillWeight = Math.Max(1, c.Width);
                    if (c.OptionsColumn.FixedWidth) dc.Resizable = DataGridViewTriState.False;
                    var a = c.AppearanceCell; var st = dc.DefaultCellStyle;
                    if (a.FontSet) st.Font = a.Font;
                    if (!a.BackColor.IsEmpty) st.BackColor = a.BackColor;
                    if (!a.ForeColor.IsEmpty) st.ForeColor = a.ForeColor;
                    var h = a.TextOptions.HAlignment;
                    if (h != HorzAlignment.Default) st.Alignment = h == HorzAlignment.Center ? DataGridViewContentAlignment.MiddleCenter : h == HorzAlignment.Far ? DataGridViewContentAlignment.MiddleRight : DataGridViewContentAlignment.MiddleLeft;
                    if (a.TextOptions.WordWrap == WordWrap.Wrap) st.WrapMode = DataGridViewTriState.True;
                    g.Columns.Add(dc);
                }
            }
            if (!OptionsView.ColumnAutoWidth) foreach (DataGridViewColumn dc in g.Columns) dc.Width = Math.Max(dc.MinimumWidth, ((GridColumn)dc.Tag).Width);
        }

        object CellValue(int r, int c)
        {
            if (r < 0 || r >= vis.Count || c < 0 || c >= shown.Count) return null;
            var dc = G.Columns[c];
            if (vis[r] < 0) return dc is DataGridViewTextBoxColumn && c == G.Columns.Cast<DataGridViewColumn>().First(x => x is DataGridViewTextBoxColumn).Index ? GroupText(vis[r]) : null;
            var v = GetRowCellValue(vis[r], shown[c]);
            if (dc is DataGridViewCheckBoxColumn) return v is bool x ? x : Equals(v, (shown[c].ColumnEdit as RepositoryItemCheckEdit)?.ValueChecked);
            if (dc is DataGridViewButtonColumn) return ((RepositoryItemButtonEdit)shown[c].ColumnEdit).Buttons.FirstOrDefault()?.Glyph ?? "…";
            return v;
        }

        string GroupText(int handle)
        {
            var g = groups[-handle - 1]; var c = SortInfo.First().Column;
            var text = string.Format(string.IsNullOrEmpty(GroupFormat) ? "{1}" : GroupFormat, c.Caption, c.GetText(g.Value), "");
            return OptionsView.ShowGroupExpandCollapseButtons ? (g.Expanded ? "▼ " : "► ") + text : text;
        }

        void OnCellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (e.RowIndex < 0 || e.RowIndex >= vis.Count || e.ColumnIndex >= shown.Count) return;
            int h = vis[e.RowIndex]; var c = shown[e.ColumnIndex]; var st = e.CellStyle;
            if (h < 0) { st.Font = bold ?? (bold = new Font(G.Font, FontStyle.Bold)); st.BackColor = SystemColors.Control; return; }
            if (G.Columns[e.ColumnIndex] is DataGridViewTextBoxColumn || G.Columns[e.ColumnIndex] is DataGridViewLinkColumn)
            { e.Value = c.GetText(e.Value); e.FormattingApplied = true; }
            CustomRowCellEdit?.Invoke(this, new CustomRowCellEditEventArgs(h, c, c.ColumnEdit));
            var a = new AppearanceObject(); var rs = new RowStyleEventArgs(h, a);
            RowStyle?.Invoke(this, rs);
            RowCellStyle?.Invoke(this, new RowCellStyleEventArgs(h, c, GetRowCellValue(h, c), a));
            if (!a.BackColor.IsEmpty) { st.BackColor = a.BackColor; if (rs.HighPriority) st.SelectionBackColor = a.BackColor; }
            if (!a.ForeColor.IsEmpty) { st.ForeColor = a.ForeColor; if (rs.HighPriority) st.SelectionForeColor = a.ForeColor; }
            if (a.FontSet) st.Font = a.Font;
        }

        void OnCellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || e.RowIndex >= vis.Count || vis[e.RowIndex] < 0 || e.ColumnIndex >= shown.Count) return;
            var c = shown[e.ColumnIndex];
            if (!OptionsBehavior.Editable || !c.OptionsColumn.AllowEdit) return;
            if (c.ColumnEdit is RepositoryItemHyperLinkEdit l) l.RaiseClick(this);
            else if (c.ColumnEdit is RepositoryItemButtonEdit b) b.RaiseButtonClick(this, b.Buttons.FirstOrDefault() ?? new EditorButton());
        }

        void IncrementalSearch(KeyPressEventArgs e)
        {
            if (!OptionsBehavior.AllowIncrementalSearch || (OptionsBehavior.Editable && !OptionsBehavior.ReadOnly) || G.IsCurrentCellInEditMode) return;
            if (char.IsControl(e.KeyChar)) { search = ""; return; }
            var c = FocusedColumn ?? shown.FirstOrDefault();
            if (c == null) return;
            var text = search + e.KeyChar;
            int h = data.FindIndex(r => c.GetText(Value(r, c.FieldName)).StartsWith(text, StringComparison.CurrentCultureIgnoreCase));
            if (h >= 0) { search = text; SetFocus(h, true); }
            e.Handled = true;
        }

        void OnFooterPaint(object sender, PaintEventArgs e)
        {
            if (GridControl.MainView != this) return;
            var font = Appearance.FooterPanel.FontSet ? Appearance.FooterPanel.Font : GridControl.Font;
            for (int i = 0; i < shown.Count && i < G.ColumnCount; i++)
            {
                // Custom summaries are left blank because no event computes them here. DevExpress
                // raises CustomSummaryCalculate for them.
                var text = string.Join("  ", shown[i].Summary.Where(s => s.SummaryType != SummaryItemType.None && s.SummaryType != SummaryItemType.Custom)
                    .Select(s => string.Format(string.IsNullOrEmpty(s.DisplayFormat) ? "{0}" : s.DisplayFormat, s.SummaryValue = Total(s, shown[i]))));
                var r = G.GetColumnDisplayRectangle(i, false);
                if (text != "" && r.Width > 0)
                    TextRenderer.DrawText(e.Graphics, text, font, new Rectangle(r.X, 0, r.Width, GridControl.Footer.Height), SystemColors.ControlText,
                        TextFormatFlags.Right | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
            }
        }

        object Total(GridSummaryItem s, GridColumn c)
        {
            if (s.SummaryType == SummaryItemType.Count) return data.Count;
            var field = string.IsNullOrEmpty(s.FieldName) ? c.FieldName : s.FieldName;
            var values = data.Select(r => Value(r, field)).Where(v => v != null && !(v is DBNull)).ToList();
            if (s.SummaryType == SummaryItemType.Min || s.SummaryType == SummaryItemType.Max)
            {
                var cmp = Comparer<object>.Create((a, b) => Compare(c, a, b));
                return values.Count == 0 ? null : s.SummaryType == SummaryItemType.Min ? values.OrderBy(v => v, cmp).First() : values.OrderBy(v => v, cmp).Last();
            }
            var nums = values.Where(IsNumber).Select(v => Convert.ToDecimal(v, CultureInfo.InvariantCulture)).ToList();
            return s.SummaryType == SummaryItemType.Average ? (nums.Count == 0 ? 0m : nums.Average()) : nums.Sum();
        }

        static bool IsNumber(object v) => v != null && Type.GetTypeCode(v.GetType()) >= TypeCode.SByte && Type.GetTypeCode(v.GetType()) <= TypeCode.Decimal;

        /// <summary>Writes the visible columns of all rows (header row first) as an Excel workbook.</summary>
        public void ExportToXlsx(string path)
        {
            var cols = Columns.Where(c => c.Visible).OrderBy(c => c.VisibleIndex).ToList();
            var sheet = new StringBuilder("<worksheet xmlns=\"http://schemas.openxmlformats.org/spreadsheetml/2006/main\"><sheetData>");
            foreach (var row in new object[] { null }.Concat(data))
            {
                sheet.Append("<row>");
                foreach (var c in cols)
                {
                    var v = row == null ? c.Caption : Value(row, c.FieldName);
                    sheet.Append(IsNumber(v) ? "<c><v>" + Convert.ToString(v, CultureInfo.InvariantCulture) + "</v></c>"
                        : "<c t=\"inlineStr\"><is><t>" + SecurityElement.Escape(row == null ? (string)v : c.GetText(v)) + "</t></is></c>");
                }
                sheet.Append("</row>");
            }
            const string rel = "http://schemas.openxmlformats.org/officeDocument/2006/relationships", pkg = "http://schemas.openxmlformats.org/package/2006/";
            var parts = new Dictionary<string, string>
            {
                ["[Content_Types].xml"] = "<Types xmlns=\"" + pkg + "content-types\"><Default Extension=\"rels\" ContentType=\"application/vnd.openxmlformats-package.relationships+xml\"/><Default Extension=\"xml\" ContentType=\"application/xml\"/>" +
                    "<Override PartName=\"/xl/workbook.xml\" ContentType=\"application/vnd.openxmlformats-officedocument.spreadsheetml.sheet.main+xml\"/><Override PartName=\"/xl/worksheets/sheet1.xml\" ContentType=\"application/vnd.openxmlformats-officedocument.spreadsheetml.worksheet+xml\"/></Types>",
                ["_rels/.rels"] = "<Relationships xmlns=\"" + pkg + "relationships\"><Relationship Id=\"rId1\" Type=\"" + rel + "/officeDocument\" Target=\"xl/workbook.xml\"/></Relationships>",
                ["xl/workbook.xml"] = "<workbook xmlns=\"http://schemas.openxmlformats.org/spreadsheetml/2006/main\" xmlns:r=\"" + rel + "\"><sheets><sheet name=\"Sheet1\" sheetId=\"1\" r:id=\"rId1\"/></sheets></workbook>",
                ["xl/_rels/workbook.xml.rels"] = "<Relationships xmlns=\"" + pkg + "relationships\"><Relationship Id=\"rId1\" Type=\"" + rel + "/worksheet\" Target=\"worksheets/sheet1.xml\"/></Relationships>",
                ["xl/worksheets/sheet1.xml"] = sheet.Append("</sheetData></worksheet>").ToString(),
            };
            using (var zip = new ZipArchive(File.Create(path), ZipArchiveMode.Create))
                foreach (var p in parts)
                    using (var w = new StreamWriter(zip.CreateEntry(p.Key).Open(), new UTF8Encoding(false)))
                        w.Write("<?xml version=\"1.0\" encoding=\"UTF-8\" standalone=\"yes\"?>" + p.Value);
        }

        /// <summary>Saves each column's place, width and visibility.</summary>
        public void SaveLayoutToXml(string path, OptionsLayoutBase options) =>
            new XElement("Layout", Columns.Select(c => new XElement("Column", new XAttribute("Name", c.Name ?? c.FieldName), new XAttribute("Visible", c.Visible),
                new XAttribute("VisibleIndex", c.VisibleIndex), new XAttribute("Width", c.Width)))).Save(path);

        /// <summary>
        /// The options argument is ignored, and only each column's place, width and visibility are
        /// read back. DevExpress layouts also carry sorting and grouping.
        /// </summary>
        public void RestoreLayoutFromXml(string path, OptionsLayoutBase options)
        {
            foreach (var x in XElement.Load(path).Elements("Column"))
            {
                var c = Columns.FirstOrDefault(o => (o.Name ?? o.FieldName) == (string)x.Attribute("Name"));
                if (c == null) continue;
                c.width = (int)x.Attribute("Width"); c.VisibleIndex = (int)x.Attribute("VisibleIndex"); c.Visible = (bool)x.Attribute("Visible");
            }
            layoutKey = null; Changed();
        }
    }
}

namespace DevExpress.XtraGrid.Views.Layout
{
    /// <summary>A view showing each row as a card; the stand-in shows it as rows like GridView.</summary>
    public class LayoutView : Grid.GridView { }
}

namespace DevExpress.XtraGrid.Menu
{
    /// <summary>The context menu of a grid view: a plain WinForms context menu.</summary>
    public class GridViewMenu : System.Windows.Forms.ContextMenuStrip { }
}
