// Stands in for DevExpress XtraBars items: each item keeps its state and shows it on the WinForms menu/tool strip items made for its links.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraBars
{
    public enum BarItemVisibility { Always, Never }
    public enum BarItemPaintStyle { Standard, CaptionGlyph }
    public enum BarItemLinkAlignment { Default, Right }
    public enum BarItemContentAlignment { Default, Center }
    public enum BarCheckStyles { Standard, Radio }

    public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);

    public class ItemClickEventArgs : EventArgs
    {
        public ItemClickEventArgs(BarItem item) { Item = item; }
        public BarItem Item { get; }
    }

    public class BarShortcut
    {
        public BarShortcut(Keys key) { Key = key; }
        public Keys Key { get; }
        public override string ToString() => new KeysConverter().ConvertToString(Key);
    }

    public class LinkPersistInfo
    {
        public LinkPersistInfo(BarItem item, bool beginGroup = false) { Item = item; BeginGroup = beginGroup; }
        public BarItem Item { get; }
        public bool BeginGroup { get; }
    }

    public class BarItemImageOptions
    {
        public Image Image { get; set; }
        public Image LargeImage { get; set; }
        public DevExpress.Utils.Svg.SvgImage SvgImage { get; set; }
    }

    public class BarItemAppearance
    {
        public AppearanceObject Normal { get; } = new AppearanceObject();
    }

    /// <summary>An item's links show as strip items; setting Caption, Enabled, Visibility or Checked updates them.</summary>
    public class BarItem : Component
    {
        string caption; bool enabled = true; BarItemVisibility visibility; BarItemLinkAlignment alignment;
        internal readonly List<ToolStripItem> Views = new List<ToolStripItem>();

        internal BarManager Manager;
        public int Id { get; set; }
        public string Name { get; set; }
        public string Caption { get => caption; set { caption = value; Sync(); } }
        public bool Enabled { get => enabled; set { enabled = value; Sync(); } }
        public BarItemVisibility Visibility { get => visibility; set { visibility = value; Sync(); } }
        public BarItemLinkAlignment Alignment { get => alignment; set { alignment = value; Sync(); } }
        public BarItemPaintStyle PaintStyle { get; set; }
        public BarShortcut ItemShortcut { get; set; }
        public string Hint { get; set; }
        public string Description { get; set; }
        public SuperToolTip SuperTip { get; set; }
        public int GroupIndex { get; set; }
        public BarItemImageOptions ImageOptions { get; } = new BarItemImageOptions();
        public BarItemAppearance ItemAppearance { get; } = new BarItemAppearance();
        public BarItemAppearance ItemInMenuAppearance { get; } = new BarItemAppearance();

        public event ItemClickEventHandler ItemClick;

        public void PerformClick() => OnClick();

        internal virtual void OnClick()
        {
            if (!enabled) return;
            ItemClick?.Invoke(this, new ItemClickEventArgs(this));
        }

        internal virtual ToolStripItem CreateView(bool inMenu)
        {
            ToolStripItem v = inMenu ? new ToolStripMenuItem() : (ToolStripItem)new ToolStripButton();
            v.Click += (s, e) => OnClick();
            return v;
        }

        internal ToolStripItem View(bool inMenu)
        {
            var v = CreateView(inMenu);
            Views.Add(v);
            v.Disposed += (s, e) => Views.Remove(v);
            Sync(v);
            return v;
        }

        internal void Sync() { foreach (var v in Views.ToList()) Sync(v); }

        internal virtual void Sync(ToolStripItem v)
        {
            bool inMenu = v is ToolStripMenuItem;
            v.Text = caption;
            v.Enabled = enabled;
            // This stub always hides a skin palette item, whatever its Visibility. DevExpress
            // shows it as a drop-down of skins.
            bool available = visibility != BarItemVisibility.Never && !(this is SkinPaletteDropDownButtonItem);
            if (v.Available != available) { v.Available = available; v.Owner?.PerformLayout(); }
            v.Alignment = alignment == BarItemLinkAlignment.Right ? ToolStripItemAlignment.Right : ToolStripItemAlignment.Left;
            // Only ImageOptions.Image is shown here. LargeImage and SvgImage are never drawn,
            // whereas DevExpress draws an SvgImage when one is set.
            v.Image = ImageOptions.Image;
            v.DisplayStyle = v.Image == null ? ToolStripItemDisplayStyle.Text : ToolStripItemDisplayStyle.ImageAndText;
            v.ToolTipText = SuperTip?.ToString() ?? Hint;
            (inMenu ? ItemInMenuAppearance : ItemAppearance).Normal.ApplyTo(v);
            if (v is ToolStripMenuItem mi && ItemShortcut != null) mi.ShortcutKeyDisplayString = ItemShortcut.ToString();
        }
    }

    static class AppearanceExtensions
    {
        public static void ApplyTo(this AppearanceObject a, ToolStripItem v)
        {
            if (a.FontSet) v.Font = a.Font;
            if (!a.ForeColor.IsEmpty) v.ForeColor = a.ForeColor;
            if (!a.BackColor.IsEmpty) v.BackColor = a.BackColor;
        }
    }

    public class BarButtonItem : BarItem { }
    public class BarLargeButtonItem : BarButtonItem
    {
        public BarItemContentAlignment ContentHorizontalAlignment { get; set; }
    }
    /// <summary>Skins are not part of the stand-in, so the palette item stays hidden.</summary>
    public class SkinPaletteDropDownButtonItem : BarButtonItem { }

    public class BarStaticItem : BarItem
    {
        internal override ToolStripItem CreateView(bool inMenu) => new ToolStripLabel();
    }

    /// <summary>A check item toggles on click; items sharing a GroupIndex behave as radio buttons.</summary>
    public class BarCheckItem : BarItem
    {
        bool isChecked;
        public bool BindableChecked { get => Checked; set => Checked = value; }
        public BarCheckStyles CheckStyle { get; set; }
        public bool Checked
        {
            get => isChecked;
            set
            {
                if (isChecked == value) return;
                isChecked = value;
                if (value && GroupIndex > 0 && Manager != null)
                    foreach (var other in Manager.Items.OfType<BarCheckItem>().Where(i => i != this && i.GroupIndex == GroupIndex)) other.Checked = false;
                Sync();
                CheckedChanged?.Invoke(this, new ItemClickEventArgs(this));
            }
        }
        public event ItemClickEventHandler CheckedChanged;

        internal override void OnClick()
        {
            if (Enabled) Checked = GroupIndex > 0 || !Checked;
            base.OnClick();
        }

        internal override void Sync(ToolStripItem v)
        {
            base.Sync(v);
            if (v is ToolStripMenuItem mi) mi.Checked = isChecked;
            else if (v is ToolStripButton b) b.Checked = isChecked;
        }
    }

    public class BarToggleSwitchItem : BarCheckItem { }

    /// <summary>A sub item opens its links as a drop-down menu.</summary>
    public class BarSubItem : BarItem
    {
        public List<LinkPersistInfo> LinksPersistInfo { get; } = new List<LinkPersistInfo>();

        internal override ToolStripItem CreateView(bool inMenu)
        {
            ToolStripDropDownItem v = inMenu ? new ToolStripMenuItem() : (ToolStripDropDownItem)new ToolStripDropDownButton();
            BarManager.Fill(v.DropDownItems, LinksPersistInfo, true);
            return v;
        }
    }

    /// <summary>A link container puts its links in place of itself.</summary>
    public class BarLinkContainerItem : BarSubItem { }
}
