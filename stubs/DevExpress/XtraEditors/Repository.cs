// Stands in for DevExpress.XtraEditors.Repository (editor settings shared by editors, grid columns and bars), which no registry here serves.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;

namespace DevExpress.XtraEditors.Repository
{
    /// <summary>The settings of an editor: an editor owns one as its Properties; a grid column may hold one.</summary>
    public class RepositoryItem : Component, ISupportInitialize
    {
        bool readOnly;
        public string Name { get; set; }
        public bool AutoHeight { get; set; } = true;
        public bool ReadOnly { get => readOnly; set { readOnly = value; OnChanged(); } }
        public bool AllowFocused { get; set; } = true;
        public DefaultBoolean AllowNullInput { get; set; }
        public string NullText { get; set; } = "";
        public string NullValuePrompt { get; set; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public FormatInfo DisplayFormat { get; } = new FormatInfo();
        public FormatInfo EditFormat { get; } = new FormatInfo();
        public EditValueChangedFiringMode EditValueChangedFiringMode { get; set; }
        public BorderStyles BorderStyle { get; set; }
        public BaseEdit OwnerEdit { get; internal set; }

        public event EventHandler EditValueChanged;
        internal void RaiseEditValueChanged(object sender) => EditValueChanged?.Invoke(sender, EventArgs.Empty);

        protected void OnChanged() => OwnerEdit?.OnPropertiesChanged();
        public RepositoryItem() { Appearance.Changed += (s, e) => OnChanged(); }
        /// <summary>
        /// BeginInit does nothing in this stub, so each setter called between BeginInit and EndInit
        /// notifies the owning editor at once, and EndInit notifies it once more; DevExpress holds
        /// change notifications back until EndInit.
        /// </summary>
        public void BeginInit() { }
        public void EndInit() => OnChanged();

        /// <summary>An editor of this item's kind whose Properties take this item's settings.</summary>
        public virtual string GetDisplayText(object value) =>
            value == null || value is DBNull ? NullText : DisplayFormat.GetDisplayText(value);
    }

    /// <summary>An image shown inside the text box; kept for looks.</summary>
    public class ContextImageOptions
    {
        public System.Drawing.Image Image { get; set; }
        public ContextImageAlignment Alignment { get; set; }
    }

    public class MaskProperties
    {
        public MaskType MaskType { get; set; }
        public string EditMask { get; set; } = "";
        public bool UseMaskAsDisplayFormat { get; set; }
    }

    /// <summary>Mask given as named settings ("MaskManagerType", "mask").</summary>
    public class MaskSettings
    {
        readonly Dictionary<string, object> values = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
        public void Set(string name, object value) => values[name] = value;
        public object Get(string name) => values.TryGetValue(name, out var v) ? v : null;
    }

    public class RepositoryItemTextEdit : RepositoryItem
    {
        int maxLength; char passwordChar;
        public MaskProperties Mask { get; } = new MaskProperties();
        public MaskSettings MaskSettings { get; } = new MaskSettings();
        public int MaxLength { get => maxLength; set { maxLength = value; OnChanged(); } }
        public char PasswordChar { get => passwordChar; set { passwordChar = value; OnChanged(); } }
        public ContextImageOptions ContextImageOptions { get; } = new ContextImageOptions();

        /// <summary>True when a numeric mask is set either way; such an editor's value is a decimal.</summary>
        public bool IsNumericMask => Mask.MaskType == MaskType.Numeric || MaskSettings.Get("MaskManagerType") as Type == typeof(DevExpress.Data.Mask.NumericMaskManager);
        public string NumericFormat => (MaskSettings.Get("mask") as string) ?? (Mask.EditMask != "" ? Mask.EditMask : "n2");

        public override string GetDisplayText(object value)
        {
            if (value == null || value is DBNull) return NullText;
            if (DisplayFormat.FormatType == FormatType.None && IsNumericMask && value is IFormattable f) return f.ToString(NumericFormat, null);
            return base.GetDisplayText(value);
        }
    }

    public class RepositoryItemButtonEdit : RepositoryItemTextEdit
    {
        TextEditStyles textEditStyle;
        public RepositoryItemButtonEdit() { Buttons.Changed += (s, e) => OnChanged(); }
        public EditorButtonCollection Buttons { get; } = new EditorButtonCollection();
        public TextEditStyles TextEditStyle { get => textEditStyle; set { textEditStyle = value; OnChanged(); } }
        public KeyShortcut CloseUpKey { get; set; }
        public bool ImmediatePopup { get; set; }
        public event ButtonPressedEventHandler ButtonClick;
        internal void RaiseButtonClick(object sender, EditorButton b) => ButtonClick?.Invoke(sender, new ButtonPressedEventArgs(b));
    }

    public class ClearButton : EditorButton { public ClearButton() : base(ButtonPredefines.Clear) { } }
    public class SearchButton : EditorButton { public SearchButton() : base(ButtonPredefines.Search) { } }

    public class RepositoryItemHyperLinkEdit : RepositoryItemButtonEdit
    {
        public event EventHandler Click;
        internal void RaiseClick(object sender) => Click?.Invoke(sender, EventArgs.Empty);
    }

    public class RepositoryItemMemoEdit : RepositoryItemTextEdit
    {
        public ScrollBars ScrollBars { get; set; } = ScrollBars.Vertical;
        public DefaultBoolean UseAdvancedMode { get; set; }
    }

    public class RepositoryItemSpinEdit : RepositoryItemButtonEdit
    {
        public decimal Increment { get; set; } = 1;
        public decimal MinValue { get; set; }
        public decimal MaxValue { get; set; }
        public bool IsFloatValue { get; set; } = true;
    }

    public class RepositoryItemCalcEdit : RepositoryItemButtonEdit
    {
        public int Precision { get; set; } = 2;
    }

    public class RepositoryItemTimeEdit : RepositoryItemButtonEdit { }

    public class RepositoryItemDateEdit : RepositoryItemButtonEdit
    {
        public RepositoryItemTimeEdit CalendarTimeProperties { get; } = new RepositoryItemTimeEdit();
    }

    public class RepositoryItemCheckEdit : RepositoryItem
    {
        string caption = "";
        public string Caption { get => caption; set { caption = value ?? ""; OnChanged(); } }
        public HorzAlignment GlyphAlignment { get; set; }
        public object ValueChecked { get; set; } = true;
        public object ValueUnchecked { get; set; } = false;
        public override string GetDisplayText(object value) => Equals(value, ValueChecked) ? "✓" : "";
    }

    public class RepositoryItemToggleSwitch : RepositoryItemCheckEdit
    {
        public string OnText { get; set; } = "On";
        public string OffText { get; set; } = "Off";
        public override string GetDisplayText(object value) => Equals(value, ValueChecked) ? OnText : OffText;
    }

    public class ComboBoxItemCollection : List<object>
    {
        internal event EventHandler Changed;
        /// <summary>
        /// Only these Add, AddRange and Clear raise Changed, and only when called through this
        /// type. Remove, Insert, the indexer, or a call through List&lt;object&gt; or IList changes
        /// the items without refreshing the owning editor, unlike the DevExpress collection.
        /// </summary>
        public new void Add(object item) { base.Add(item); Changed?.Invoke(this, EventArgs.Empty); }
        public void AddRange(ICollection items) { foreach (var i in items) base.Add(i); Changed?.Invoke(this, EventArgs.Empty); }
        public new void Clear() { base.Clear(); Changed?.Invoke(this, EventArgs.Empty); }
    }

    public class RepositoryItemComboBox : RepositoryItemButtonEdit
    {
        public RepositoryItemComboBox() { Items.Changed += (s, e) => OnChanged(); }
        public ComboBoxItemCollection Items { get; } = new ComboBoxItemCollection();
        public bool UseCtrlScroll { get; set; }
    }

    public class RepositoryItemImageComboBox : RepositoryItemComboBox
    {
        public override string GetDisplayText(object value)
        {
            foreach (var o in Items) if (o is ImageComboBoxItem i && Equals(i.Value, value)) return i.Description;
            return base.GetDisplayText(value);
        }
    }

    public class RepositoryItemFontEdit : RepositoryItemComboBox
    {
    }

    public class RepositoryItemRadioGroup : RepositoryItem
    {
        public RepositoryItemRadioGroup() { Items.Changed += (s, e) => OnChanged(); }
        public RadioGroupItemCollection Items { get; } = new RadioGroupItemCollection();
    }

    public class RadioGroupItemCollection : List<RadioGroupItem>
    {
        internal event EventHandler Changed;
        /// <summary>
        /// As with ComboBoxItemCollection, only these two methods raise Changed; any other change
        /// to the list leaves the owning editor unrefreshed.
        /// </summary>
        public new void Add(RadioGroupItem item) { base.Add(item); Changed?.Invoke(this, EventArgs.Empty); }
        public void AddRange(RadioGroupItem[] items) { base.AddRange(items); Changed?.Invoke(this, EventArgs.Empty); }
    }

    /// <summary>Look-up settings: the list (DataSource), the field shown (DisplayMember) and the field that is the value (ValueMember).</summary>
    public class RepositoryItemLookUpEditBase : RepositoryItemButtonEdit
    {
        object dataSource; string displayMember = "", valueMember = "";
        public object DataSource { get => dataSource; set { dataSource = value; OnChanged(); } }
        public string DisplayMember { get => displayMember; set { displayMember = value ?? ""; OnChanged(); } }
        public string ValueMember { get => valueMember; set { valueMember = value ?? ""; OnChanged(); } }
        public event AddNewValueEventHandler AddNewValue;
        internal void RaiseAddNewValue(object sender, AddNewValueEventArgs e) => AddNewValue?.Invoke(sender, e);

        public IList List => DataSource is IListSource ls ? ls.GetList() : DataSource as IList;
        public object GetMember(object row, string member) => DevExpress.Data.Helpers.MemberReader.GetValue(row, member);
        public object GetRowByValue(object value)
        {
            var list = List;
            if (list == null) return null;
            // An empty value (null, or DBNull as Mono's Binding reads it) picks the row whose value is empty (an «all»
            // row), shown where DevExpress shows NullText.
            if (value is DBNull) value = null;
            foreach (var row in list) if (Same(GetMember(row, ValueMember), value)) return row;
            return null;
        }
        /// <summary>Equal values, numbers of different types (an int key and a long property) included.</summary>
        static bool Same(object a, object b) => Equals(a, b) || a != null && b != null && !(a is string) && !(b is string) && a.GetType().IsPrimitive && b.GetType().IsPrimitive
            && Convert.ToString(a, System.Globalization.CultureInfo.InvariantCulture) == Convert.ToString(b, System.Globalization.CultureInfo.InvariantCulture);

        public override string GetDisplayText(object value)
        {
            var row = GetRowByValue(value);
            return row == null ? base.GetDisplayText(value) : Convert.ToString(GetMember(row, DisplayMember));
        }
    }

    public class LookUpColumnInfoCollection : List<LookUpColumnInfo>
    {
        public void AddRange(LookUpColumnInfo[] c) => base.AddRange(c);
    }

    public class RepositoryItemLookUpEdit : RepositoryItemLookUpEditBase
    {
        public LookUpColumnInfoCollection Columns { get; } = new LookUpColumnInfoCollection();
        public bool ShowFooter { get; set; } = true;
        public bool ShowHeader { get; set; } = true;
        public bool ShowLines { get; set; } = true;
    }

    public class RepositoryItemGridLookUpEdit : RepositoryItemLookUpEditBase
    {
        /// <summary>The grid view the popup is designed with; the stand-in's popup is a plain list.</summary>
        public object PopupView { get; set; }
    }

    public class RepositoryItemSearchLookUpEdit : RepositoryItemGridLookUpEdit
    {
    }

    public class RepositoryItemSearchControl : RepositoryItemButtonEdit
    {
        public object Client { get; set; }
        public int FindDelay { get; set; } = 1000;
        public ComboBoxItemCollection Items { get; } = new ComboBoxItemCollection();
    }

    public class RepositoryItemCollection : List<RepositoryItem>
    {
        public void AddRange(RepositoryItem[] items) => base.AddRange(items);
    }
}

namespace DevExpress.XtraEditors
{
    public enum ContextImageAlignment { Near, Far }
}

namespace DevExpress.XtraEditors.Mask
{
    public enum MaskType { None, Numeric }
}
