// Stands in for DevExpress XtraBars BarManager and bars: each bar becomes a MenuStrip/ToolStrip in its dock control; item shortcuts are caught while the form has focus.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraBars
{
    public enum BarDockStyle { Top, Left, Standalone }
    public enum BarAutoPopupMode { None, OnlyMenu }

    /// <summary>
    /// None of these options has any effect in this stub. DevExpress uses them for borders, size
    /// grips, closing and customization.
    /// </summary>
    public class BarOptions
    {
        public bool AllowQuickCustomization { get; set; }
        public BarAutoPopupMode AutoPopupMode { get; set; }
        public bool DisableClose { get; set; }
        public bool DisableCustomization { get; set; }
        public bool DrawBorder { get; set; }
        public bool DrawDragBorder { get; set; }
        public bool DrawSizeGrip { get; set; }
        public bool UseWholeRow { get; set; }
        public bool RotateWhenVertical { get; set; }
    }

    public class Bar
    {
        public string BarName { get; set; }
        public string Text { get; set; }
        public int DockCol { get; set; }
        public int DockRow { get; set; }
        public BarDockStyle DockStyle { get; set; } = BarDockStyle.Top;
        public Point FloatLocation { get; set; }
        public BarOptions OptionsBar { get; } = new BarOptions();
        public StandaloneBarDockControl StandaloneBarDockControl { get; set; }
        public List<LinkPersistInfo> LinksPersistInfo { get; } = new List<LinkPersistInfo>();
    }

    public class BarDockControl : Control
    {
        public BarManager Manager { get; set; }
    }

    public class StandaloneBarDockControl : BarDockControl { }

    /// <summary>On EndInit builds each bar as a strip inside its dock control (the main menu as a MenuStrip).</summary>
    public class BarManager : Component, ISupportInitialize
    {
        static readonly List<BarManager> live = new List<BarManager>();
        static ShortcutFilter filter;

        public BarManager(IContainer container) { container?.Add(this); }

        public List<Bar> Bars { get; } = new List<Bar>();
        public List<BarItem> Items { get; } = new List<BarItem>();
        public List<BarDockControl> DockControls { get; } = new List<BarDockControl>();
        public List<RepositoryItem> RepositoryItems { get; } = new List<RepositoryItem>();
        public Control Form { get; set; }
        public Bar MainMenu { get; set; }
        public int MaxItemId { get; set; }
        public void BeginInit() { }

        public void EndInit()
        {
            foreach (var item in Items) item.Manager = this;
            foreach (var bar in Bars)
            {
                var host = bar.StandaloneBarDockControl ?? DockControls.FirstOrDefault(d => !(d is StandaloneBarDockControl) && d.Dock.ToString() == bar.DockStyle.ToString());
                if (host == null) continue;
                bool vertical = host.Dock == DockStyle.Left || host.Dock == DockStyle.Right;
                ToolStrip strip = bar == MainMenu ? new MenuStrip() : new ToolStrip { GripStyle = ToolStripGripStyle.Hidden };
                strip.Dock = vertical ? DockStyle.Fill : DockStyle.Top;
                // A menu wraps onto more rows rather than hiding what does not fit.
                strip.LayoutStyle = vertical ? ToolStripLayoutStyle.VerticalStackWithOverflow : bar == MainMenu ? ToolStripLayoutStyle.Flow : strip.LayoutStyle;
                Fill(strip.Items, bar.LinksPersistInfo, false);
                host.Controls.Add(strip);
                if (vertical) host.Width = strip.PreferredSize.Width;
                else { host.Height = strip.Height; strip.SizeChanged += (s, e) => host.Height = strip.Height; }
            }
            live.Add(this);
            if (filter == null) Application.AddMessageFilter(filter = new ShortcutFilter());
        }

        internal static void Fill(ToolStripItemCollection into, IEnumerable<LinkPersistInfo> links, bool inMenu)
        {
            foreach (var link in links)
            {
                if (link.BeginGroup && into.Count > 0) into.Add(new ToolStripSeparator());
                if (link.Item is BarLinkContainerItem container) Fill(into, container.LinksPersistInfo, inMenu);
                else into.Add(link.Item.View(inMenu));
            }
        }

        protected override void Dispose(bool disposing)
        {
            live.Remove(this);
            base.Dispose(disposing);
        }

        // A shortcut goes to the innermost manager whose form holds the focus.
        sealed class ShortcutFilter : IMessageFilter
        {
            public bool PreFilterMessage(ref Message m)
            {
                if (m.Msg != 0x100 && m.Msg != 0x104) return false;
                var key = (Keys)(int)(long)m.WParam | Control.ModifierKeys;
                foreach (var manager in live.Where(b => b.Form != null && !b.Form.IsDisposed && b.Form.ContainsFocus).OrderByDescending(b => Depth(b.Form)).ToList())
                {
                    var item = manager.Items.FirstOrDefault(i => i.ItemShortcut != null && i.ItemShortcut.Key == key && i.Enabled && i.Visibility != BarItemVisibility.Never);
                    if (item == null) continue;
                    item.OnClick();
                    return true;
                }
                return false;
            }

            static int Depth(Control c) { int d = 0; for (; c != null; c = c.Parent) d++; return d; }
        }
    }

    /// <summary>A pop-up menu holding links of a manager's items.</summary>
    public class PopupMenu : Component, ISupportInitialize
    {
        public PopupMenu(IContainer container) { container?.Add(this); }
        public BarManager Manager { get; set; }
        public string Name { get; set; }
        public List<LinkPersistInfo> LinksPersistInfo { get; } = new List<LinkPersistInfo>();
        /// <summary>
        /// This stub never raises Popup and has no way to show the menu, unlike DevExpress, which
        /// raises Popup before the menu opens.
        /// </summary>
        public event EventHandler Popup;
        public void BeginInit() { }
        public void EndInit() { }
    }
}

namespace DevExpress.XtraBars.Alerter
{
    // The program names this namespace in a using only.
    static class NamespaceAnchor { }
}
