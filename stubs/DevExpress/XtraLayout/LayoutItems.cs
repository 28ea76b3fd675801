// Stands in for DevExpress XtraLayout items and groups: they keep the designer's geometry and captions for LayoutControl.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraLayout.Utils;

namespace DevExpress.XtraLayout
{
    public class LayoutItemCollection : Collection<BaseLayoutItem>
    {
        readonly BaseLayoutItem owner;
        public LayoutItemCollection(BaseLayoutItem owner) { this.owner = owner; }
        public void AddRange(BaseLayoutItem[] items) { foreach (var i in items) Add(i); }
        protected override void InsertItem(int index, BaseLayoutItem item) { base.InsertItem(index, item); item.Parent = owner; owner.Changed(); }
        protected override void RemoveItem(int index) { base.RemoveItem(index); owner.Changed(); }
    }

    public class OptionsItemText { public int TextToControlDistance { get; set; } = -1; }
    public class CaptionImageOptions { public Image Image { get; set; } }

    /// <summary>An item of a layout; binding its properties (e.g. Enabled) works like a control's.</summary>
    public class BaseLayoutItem : Component, ISupportInitialize, IBindableComponent
    {
        string text; bool textVisible = true, enabled = true; LayoutVisibility visibility; ControlBindingsCollection bindings; BindingContext context;
        internal LayoutControl Owner;
        public BaseLayoutItem Parent { get; internal set; }
        public string Name { get; set; }
        public string Text { get => text ?? Name; set { text = value; Changed(); } }
        public bool TextVisible { get => textVisible; set { textVisible = value; Changed(); } }
        public LayoutVisibility Visibility { get => visibility; set { visibility = value; Changed(); } }
        public bool Visible => visibility == LayoutVisibility.Always && (Parent?.Visible ?? true);
        /// <summary>Enables or disables the controls of this item and of all items inside it.</summary>
        public bool Enabled { get => enabled; set { enabled = value; foreach (var c in Controls()) c.Enabled = value; } }
        public int Height => Size.Height;
        public Size MinSize { get; set; }
        public Size MaxSize { get; set; }
        public SizeConstraintsType SizeConstraintsType { get; set; }
        public Point Location { get; set; }
        public Size Size { get; set; }
        public Size TextSize { get; set; }
        public Locations TextLocation { get; set; }
        public TextAlignModeItem TextAlignMode { get; set; }
        public int TextToControlDistance { get; set; } = -1;
        public Utils.Padding? Padding { get; set; }
        public Utils.Padding Spacing { get; set; }
        public bool AllowHotTrack { get; set; }
        public string CustomizationFormText { get; set; }
        public AppearanceObject AppearanceItemCaption { get; } = new AppearanceObject();
        internal int Distance(int normal)
        {
            if (TextToControlDistance >= 0) return TextToControlDistance;
            for (var p = Parent; p != null; p = p.Parent)
                if (p is LayoutControlGroup g && g.OptionsItemText.TextToControlDistance >= 0) return g.OptionsItemText.TextToControlDistance;
            return normal;
        }
        internal virtual IEnumerable<Control> Controls() => Enumerable.Empty<Control>();
        public ControlBindingsCollection DataBindings => bindings ?? (bindings = new ControlBindingsCollection(this));
        public BindingContext BindingContext
        {
            get => context;
            set
            {
                context = value;
                // Adding a binding again attaches it through the new context.
                foreach (var b in bindings?.Cast<Binding>().ToList() ?? new List<Binding>()) { bindings.Remove(b); bindings.Add(b); }
            }
        }
        internal IEnumerable<BaseLayoutItem> All() => new[] { this }.Concat((this as LayoutControlGroup)?.Items.SelectMany(i => i.All()) ?? (this as TabbedControlGroup)?.TabPages.SelectMany(i => i.All()) ?? Enumerable.Empty<BaseLayoutItem>());
        internal void Changed() { var o = this; while (o.Owner == null && o.Parent != null) o = o.Parent; o.Owner?.PerformLayout(); }
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class LayoutControlItem : BaseLayoutItem
    {
        Control control;
        public Control Control { get => control; set { control = value; AppliedVisible = null; Changed(); } }
        internal bool? AppliedVisible;
        public ContentAlignment ControlAlignment { get; set; }
        public int BestFitWeight { get; set; }
        internal override IEnumerable<Control> Controls() => control == null ? Enumerable.Empty<Control>() : new[] { control };
        public VertAlignment ContentVertAlignment { get; set; }
        public HorzAlignment ContentHorzAlignment { get; set; }
    }

    public class EmptySpaceItem : BaseLayoutItem { }
    public class SplitterItem : BaseLayoutItem { }
    public class SimpleSeparator : BaseLayoutItem { }
    public class SimpleLabelItem : BaseLayoutItem { }

    public class LayoutControlGroup : BaseLayoutItem
    {
        bool bordersVisible = true;
        public LayoutControlGroup() { Items = new LayoutItemCollection(this); }
        public LayoutItemCollection Items { get; }
        public bool GroupBordersVisible { get => bordersVisible; set { bordersVisible = value; Changed(); } }
        public DefaultBoolean EnableIndentsWithoutBorders { get; set; }
        public bool AllowDrawBackground { get; set; }
        public OptionsItemText OptionsItemText { get; } = new OptionsItemText();
        public CaptionImageOptions CaptionImageOptions { get; } = new CaptionImageOptions();
        internal override IEnumerable<Control> Controls() => Items.SelectMany(i => i.Controls());
    }

    public class TabbedControlGroup : BaseLayoutItem
    {
        LayoutControlGroup selected;
        public TabbedControlGroup() { TabPages = new LayoutItemCollection(this); }
        public LayoutItemCollection TabPages { get; }
        public LayoutControlGroup SelectedTabPage
        {
            get => selected ?? (TabPages.Count > 0 ? (LayoutControlGroup)TabPages[0] : null);
            set { selected = value; Changed(); }
        }
        public int SelectedTabPageIndex { get => TabPages.IndexOf(SelectedTabPage); set => SelectedTabPage = (LayoutControlGroup)TabPages[value]; }
        internal override IEnumerable<Control> Controls() => TabPages.SelectMany(i => i.Controls());
    }
}
