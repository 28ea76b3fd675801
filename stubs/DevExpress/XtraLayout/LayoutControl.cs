// Stands in for DevExpress XtraLayout/XtraDataLayout: places each item's control with its caption at the designer's positions.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraLayout.Utils;

namespace DevExpress.XtraLayout.Utils
{
    public enum LayoutVisibility { Always, Never }

    public struct Padding
    {
        public Padding(int all) : this(all, all, all, all) { }
        public Padding(int left, int right, int top, int bottom) { Left = left; Right = right; Top = top; Bottom = bottom; }
        public int Left { get; set; }
        public int Right { get; set; }
        public int Top { get; set; }
        public int Bottom { get; set; }
    }
}

namespace DevExpress.XtraLayout
{
    public enum TextAlignModeItem { AutoSize, CustomSize }
    public enum SizeConstraintsType { Default, Custom }

    public class OptionsCustomizationForm { public Rectangle? DesignTimeCustomizationFormPositionAndSize { get; set; } }

    /// <summary>Lays out Root: each item's rectangle comes from its designer Location/Size, widened in proportion and
    /// stretched down when the control is larger than designed; groups get painted frames, tabbed groups tab strips.</summary>
    public class LayoutControl : ContainerControl, ISupportInitialize
    {
        LayoutControlGroup root;
        bool initializing, syncingTabs;
        readonly Dictionary<BaseLayoutItem, Control> decor = new Dictionary<BaseLayoutItem, Control>();
        readonly Dictionary<LayoutControlGroup, (Rectangle r, string text)> frames = new Dictionary<LayoutControlGroup, (Rectangle r, string text)>();

        public LayoutControl() { AutoScroll = true; Root = new LayoutControlGroup { GroupBordersVisible = false }; }

        public LayoutControlGroup Root
        {
            get => root;
            set { root = value; if (value != null) value.Owner = this; PerformLayout(); }
        }
        public List<BaseLayoutItem> HiddenItems { get; } = new List<BaseLayoutItem>();
        public OptionsCustomizationForm OptionsCustomizationForm { get; } = new OptionsCustomizationForm();

        protected override void OnBindingContextChanged(EventArgs e)
        {
            base.OnBindingContextChanged(e);
            foreach (var item in root?.All().Concat(HiddenItems) ?? HiddenItems) item.BindingContext = BindingContext;
        }

        // The designer's geometry follows the form when it scales to another font or DPI.
        protected override void ScaleControl(SizeF factor, BoundsSpecified specified)
        {
            base.ScaleControl(factor, specified);
            Size Scale(Size s) => new Size((int)Math.Round(s.Width * factor.Width), (int)Math.Round(s.Height * factor.Height));
            foreach (var item in root?.All().Concat(HiddenItems) ?? HiddenItems)
            {
                if ((specified & BoundsSpecified.Location) != 0) item.Location = (Point)Scale((Size)item.Location);
                if ((specified & BoundsSpecified.Size) != 0) { item.Size = Scale(item.Size); item.TextSize = Scale(item.TextSize); }
            }
        }

        public void BeginInit() => initializing = true;
        public void EndInit() { initializing = false; OnBindingContextChanged(EventArgs.Empty); PerformLayout(); }

        // Mono's BindingSource lists no typed rows before its EndInit, so a binding to a member path of it that the designer
        // adds meanwhile fails ("dataMember"); with no binding context until EndInit, the editors' bindings are checked then.
        public override BindingContext BindingContext { get => initializing ? null : base.BindingContext; set => base.BindingContext = value; }

        protected override void OnLayout(LayoutEventArgs e)
        {
            if (initializing || root == null) { base.OnLayout(e); return; }
            foreach (var hidden in HiddenItems) Place(hidden, Rectangle.Empty, false);
            // The layout widens so that each shown control gets its own minimum width.
            double wide = root.All().OfType<LayoutControlItem>().Where(i => i.Visible && i.Control != null && i.Size.Width > 0).Select(i => (i.Control.MinimumSize.Width + 4.0) / i.Size.Width).DefaultIfEmpty(1).Max();
            int full = root.Size.Height - Collapse(root) + Grow(root).net;
            var min = AutoScrollMinSize = new Size((int)(root.Size.Width * Math.Max(1, wide)), Math.Max(Math.Min(full, ClientSize.Height), full - Give(root)));
            // Leave room for the scroll bar the other direction brings, so it does not bring a second one.
            var p = AutoScrollPosition; var c = ClientSize;
            int w = c.Width - (min.Height > c.Height ? SystemInformation.VerticalScrollBarWidth : 0), h = c.Height - (min.Width > c.Width ? SystemInformation.HorizontalScrollBarHeight : 0);
            Place(root, new Rectangle(p.X, p.Y, Math.Max(w, min.Width), Math.Max(h, min.Height)), true);
            // A dialog the layout fills opens (once scaled, when its window is made) large enough for what its controls need under Mono.
            if (Parent is Form f && Dock == DockStyle.Fill && f.IsHandleCreated && !f.IsMdiChild && f.WindowState == FormWindowState.Normal)
                f.ClientSize += new Size(Math.Max(0, min.Width - ClientSize.Width), Math.Max(0, full - ClientSize.Height));
            Invalidate();
            base.OnLayout(e);
        }

        // The controls' own heights (fonts put on as their windows are made) are known only now.
        protected override void OnCreateControl() { base.OnCreateControl(); PerformLayout(); }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            foreach (var (r, text) in frames.Values)
                GroupBoxRenderer.DrawGroupBox(e.Graphics, new Rectangle(r.X + AutoScrollPosition.X, r.Y + AutoScrollPosition.Y, r.Width, r.Height), text, Font, System.Windows.Forms.VisualStyles.GroupBoxState.Normal);
        }

        T Decor<T>(BaseLayoutItem item) where T : Control, new()
        {
            if (!decor.TryGetValue(item, out var c))
            {
                decor[item] = c = new T();
                Controls.Add(c);
                if (c is TabControl tabs) tabs.SelectedIndexChanged += (s, e) => { if (tabs.SelectedTab != null && !syncingTabs) ((TabbedControlGroup)item).SelectedTabPage = (LayoutControlGroup)tabs.SelectedTab.Tag; };
                if (c is TabControl) c.SendToBack(); else c.BringToFront();
            }
            return (T)c;
        }

        void Place(BaseLayoutItem item, Rectangle r, bool shown)
        {
            shown &= item.Visibility == LayoutVisibility.Always;
            if (item is LayoutControlItem li) PlaceItem(li, r, shown);
            else if (item is TabbedControlGroup tg)
            {
                var tabs = Decor<TabControl>(tg);
                var pages = tg.TabPages.OfType<LayoutControlGroup>().Where(g => g.Visibility != LayoutVisibility.Never).ToList();
                var selected = tg.SelectedTabPage;
                syncingTabs = true;
                if (!tabs.TabPages.Cast<TabPage>().Select(t => t.Tag).SequenceEqual(pages))
                {
                    tabs.TabPages.Clear();
                    foreach (var g in pages) tabs.TabPages.Add(new TabPage(g.Text) { Tag = g });
                }
                foreach (TabPage t in tabs.TabPages) t.Text = ((LayoutControlGroup)t.Tag).Text;
                if (pages.Contains(selected)) tabs.SelectedIndex = pages.IndexOf(selected);
                syncingTabs = false;
                tabs.Bounds = r; tabs.Visible = shown;
                var inner = Inner(r, tg.Size, tg.TabPages.Select(g => g.Size).FirstOrDefault(), 24);
                var current = tabs.SelectedTab?.Tag as LayoutControlGroup;
                foreach (var g in tg.TabPages.OfType<LayoutControlGroup>()) PlaceChildren(g, inner, shown && g == current);
            }
            else if (item is LayoutControlGroup g)
            {
                // Group frames are painted, not child windows: Mono stacks a window made after its siblings above them.
                if (g.GroupBordersVisible && g != root && shown) frames[g] = (new Rectangle(r.X - AutoScrollPosition.X, r.Y - AutoScrollPosition.Y, r.Width, r.Height), g.TextVisible ? g.Text : "");
                else frames.Remove(g);
                PlaceChildren(g, r, shown);
            }
            else if (item is SimpleLabelItem sl)
            {
                var label = Decor<Label>(sl);
                label.Text = sl.Text; label.Bounds = r; label.Visible = shown; label.TextAlign = ContentAlignment.MiddleLeft;
                sl.AppearanceItemCaption.ApplyTo(label);
            }
            else if (item is SimpleSeparator)
            {
                var line = Decor<Label>(item);
                line.BorderStyle = BorderStyle.Fixed3D; line.Bounds = r.Width > r.Height ? new Rectangle(r.X, r.Y + r.Height / 2, r.Width, 2) : new Rectangle(r.X + r.Width / 2, r.Y, 2, r.Height); line.Visible = shown;
            }
        }

        static Size Extent(IEnumerable<BaseLayoutItem> items) =>
            new Size(items.Select(i => i.Location.X + i.Size.Width).DefaultIfEmpty(0).Max(), items.Select(i => i.Location.Y + i.Size.Height).DefaultIfEmpty(0).Max());

        // The frame around a group's children is what its designer size leaves around them.
        static Rectangle Inner(Rectangle r, Size design, Size content, int caption)
        {
            if (design.IsEmpty || content.IsEmpty) return Rectangle.FromLTRB(r.Left + 4, r.Top + caption, r.Right - 4, r.Bottom - 4);
            int side = Math.Max(0, (design.Width - content.Width) / 2), top = Math.Max(0, design.Height - content.Height - side);
            return Rectangle.FromLTRB(r.Left + side, r.Top + top, r.Right - side, r.Bottom - Math.Min(side, design.Height - content.Height - top));
        }

        // Rows held only by hidden items (or by a child group's own closed rows) close up, moving the items below up.
        static List<(int top, int bottom)> Gaps(LayoutControlGroup g)
        {
            var shown = g.Items.Where(i => i.Visibility == LayoutVisibility.Always).ToList();
            var gaps = new List<(int top, int bottom)>();
            foreach (var i in g.Items.OrderBy(i => i.Location.Y))
            {
                int bottom = i.Location.Y + i.Size.Height, top = shown.Contains(i) ? bottom - Collapse(i) : i.Location.Y;
                if (top >= bottom || shown.Any(s => s != i && s.Location.Y < bottom && s.Location.Y + s.Size.Height > top)) continue;
                if (gaps.Count > 0 && top <= gaps[gaps.Count - 1].bottom) gaps[gaps.Count - 1] = (gaps[gaps.Count - 1].top, Math.Max(bottom, gaps[gaps.Count - 1].bottom));
                else gaps.Add((top, bottom));
            }
            return gaps;
        }

        static int Collapse(BaseLayoutItem item) => item is LayoutControlGroup g ? Gaps(g).Sum(b => b.bottom - b.top) : 0;

        // The least height an item's control shows its content in under Mono, whose controls need more than the scaled
        // designer sizes leave: a one-line editor's box keeps its own height, a button draws its caption only with room
        // for the text inside its 4-px frame, a label a line of its font, any control its minimum height. The item's padding gives way first.
        static int Need(LayoutControlItem li)
        {
            var c = li.Control;
            var box = c is XtraEditors.BaseEdit && c.Controls.Count > 0 ? c.Controls[0] : null;
            int need = c is ButtonBase ? TextRenderer.MeasureText(c.Text, c.Font).Height + 8 : c is Label label ? label.PreferredHeight
                : box is TextBoxBase t && !t.Multiline || box is ComboBox || box is DateTimePicker ? box.Height : 0;
            return Math.Max(need, c.MinimumSize.Height) + (li.TextVisible && li.TextLocation == DevExpress.Utils.Locations.Top ? li.TextSize.Height + li.Distance(2) : 0);
        }

        // Rows whose controls need more height grow (steps down by the growth below their bottoms); empty space items alone
        // in their rows give that room back first. net is what the group grows by in all.
        static (List<(int y, int d)> steps, int net) Grow(LayoutControlGroup g)
        {
            var shown = g.Items.Where(i => i.Visibility == LayoutVisibility.Always).ToList();
            var steps = shown.Select(i => (y: i.Location.Y + i.Size.Height, d: (i is LayoutControlItem li && li.Control != null ? Need(li) : i is LayoutControlGroup cg ? i.Size.Height - Collapse(i) + Grow(cg).net : 0) - (i.Size.Height - Collapse(i))))
                .Where(s => s.d > 0).GroupBy(s => s.y).Select(s => (y: s.Key, d: s.Max(x => x.d))).ToList();
            int left = steps.Sum(s => s.d);
            foreach (var e in shown.OfType<EmptySpaceItem>().Where(e => !shown.Any(o => o != e && o.Location.Y < e.Location.Y + e.Size.Height && o.Location.Y + o.Size.Height > e.Location.Y)).OrderBy(e => e.Location.Y))
            {
                int take = Math.Min(left, e.Size.Height);
                if (take > 0) steps.Add((e.Location.Y + e.Size.Height, -take));
                left -= take;
            }
            return (steps, left);
        }

        // The height an item gives up when its layout is too low: a grid keeps 60 px of its rows.
        static int Give(BaseLayoutItem i) => i is LayoutControlItem li && li.Control is XtraGrid.GridControl ? Math.Max(0, i.Size.Height - 60)
            : i is LayoutControlGroup g ? g.Items.Where(o => o.Visibility == LayoutVisibility.Always).Select(Give).DefaultIfEmpty(0).Max() : 0;

        void PlaceChildren(LayoutControlGroup g, Rectangle r, bool shown)
        {
            var ext = Extent(g.Items);
            var gaps = Gaps(g);
            int Shift(int y) => gaps.Where(b => b.bottom <= y).Sum(b => b.bottom - b.top);
            int closed = Shift(int.MaxValue);
            var inner = Inner(r, new Size(g.Size.Width, g.Size.Height - closed), new Size(ext.Width, ext.Height - closed), g.GroupBordersVisible && g != root ? 20 : 0);
            double sx = ext.Width > 0 ? Math.Max(1, (double)inner.Width / ext.Width) : 1;
            // A hidden item with nothing shown over it gives its columns to the items beside it in its rows.
            var holes = g.Items.Where(o => o.Visibility != LayoutVisibility.Always && !g.Items.Any(s => s.Visibility == LayoutVisibility.Always && new Rectangle(s.Location, s.Size).IntersectsWith(new Rectangle(o.Location, o.Size)))).ToList();
            var (steps, net) = Grow(g);
            // With too little room the tallest grid (or group holding one) gives up height.
            var giver = g.Items.Where(i => i.Visibility == LayoutVisibility.Always).OrderByDescending(Give).FirstOrDefault();
            int shortage = Math.Min(ext.Height - closed + net - inner.Height, giver == null ? 0 : Give(giver));
            if (shortage > 0) steps.Add((giver.Location.Y + giver.Size.Height, -shortage));
            int Move(int y) => steps.Where(s => s.y <= y).Sum(s => s.d);
            int extraH = Math.Max(0, inner.Height - (ext.Height - closed) - net);
            foreach (var item in g.Items)
            {
                var band = holes.Where(o => o != item && o.Location.Y <= item.Location.Y && item.Location.Y + item.Size.Height <= o.Location.Y + o.Size.Height).ToList();
                int Left(int at) => at - band.Where(o => o.Location.X + o.Size.Width <= at).Sum(o => o.Size.Width);
                double k = sx * ext.Width / Math.Max(1, Left(ext.Width));
                int x = inner.X + (int)(Left(item.Location.X) * k), right = inner.X + (int)(Left(item.Location.X + item.Size.Width) * k);
                int top = item.Location.Y, bottom = top + item.Size.Height, h = item.Size.Height - Collapse(item) + Move(bottom) - Move(top) + (bottom >= ext.Height ? extraH : 0);
                Place(item, new Rectangle(x, inner.Y + top - Shift(top) + Move(top), right - x, h), shown);
            }
        }

        void PlaceItem(LayoutControlItem li, Rectangle r, bool shown)
        {
            var pad = li.Padding ?? new Utils.Padding(2);
            int cut = li.Control == null ? 0 : Math.Min(pad.Top + pad.Bottom, Math.Max(0, Need(li) - (r.Height - pad.Top - pad.Bottom)));
            r = Rectangle.FromLTRB(r.Left + pad.Left, r.Top + pad.Top - cut / 2, r.Right - pad.Right, r.Bottom - pad.Bottom + cut - cut / 2);
            bool hasText = li.TextVisible && !string.IsNullOrEmpty(li.Text);
            var label = hasText || decor.ContainsKey(li) ? Decor<Label>(li) : null;
            var c = li.Control;
            if (c != null && c.Parent == null) Controls.Add(c);
            if (label != null)
            {
                label.Visible = shown && hasText; label.Text = li.Text; label.AutoEllipsis = true;
                li.AppearanceItemCaption.ApplyTo(label);
                if (!hasText) { }
                else if (li.TextLocation == DevExpress.Utils.Locations.Top)
                {
                    int h = li.TextSize.Height > 0 ? li.TextSize.Height : label.PreferredHeight;
                    label.Bounds = new Rectangle(r.X, r.Y, r.Width, h); label.TextAlign = ContentAlignment.BottomLeft;
                    r = Rectangle.FromLTRB(r.Left, r.Top + h + li.Distance(2), r.Right, r.Bottom);
                }
                else
                {
                    int w = li.TextSize.Width > 0 ? li.TextSize.Width : label.PreferredWidth;
                    bool right = li.TextLocation == DevExpress.Utils.Locations.Right;
                    label.Bounds = new Rectangle(right ? r.Right - w : r.X, r.Y, w, Math.Min(r.Height, Math.Max(c?.Height ?? 0, label.PreferredHeight)));
                    label.TextAlign = ContentAlignment.MiddleLeft;
                    int d = w + li.Distance(12);
                    r = right ? Rectangle.FromLTRB(r.Left, r.Top, r.Right - d, r.Bottom) : Rectangle.FromLTRB(r.Left + d, r.Top, r.Right, r.Bottom);
                }
            }
            if (c == null) return;
            // Visibility is put on the control only when the item's changes, so code that hides the control itself stays in force.
            bool visible = shown;
            if (li.AppliedVisible != visible) c.Visible = (li.AppliedVisible = visible).Value;
            if (shown) c.Bounds = r;
        }
    }
}

namespace DevExpress.XtraDataLayout
{
    public class DataLayoutControl : DevExpress.XtraLayout.LayoutControl
    {
        public object DataSource { get; set; }
        public string DataMember { get; set; }
    }
}
