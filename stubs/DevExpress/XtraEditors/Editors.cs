// Stands in for the DevExpress.XtraEditors editors (TextEdit, ButtonEdit, look-ups, …), which no registry here serves.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Text;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data.Helpers;
using DevExpress.Utils;
using DevExpress.Utils.Win;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Popup;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    /// <summary>An editor: a WinForms control (Inner) hosted inside, whose value is EditValue. A value set in code
    /// is shown; a value the user types or picks is put in EditValue, raises EditValueChanged and is written to
    /// the EditValue data binding at once.</summary>
    [DefaultBindingProperty("EditValue")]
    public class BaseEdit : Control
    {
        protected static readonly ToolTip tips = new ToolTip();
        RepositoryItem properties;
        object editValue;
        protected bool Updating;
        protected Control Inner;
        string toolTip;

        public BaseEdit()
        {
            properties = CreateProperties();
            properties.OwnerEdit = this;
            SetStyle(ControlStyles.Selectable, false);
            Inner = CreateInner();
            Inner.Dock = DockStyle.Fill;
            Inner.KeyDown += (s, e) => { OnKeyDown(e); if (!e.Handled && e.KeyCode == Keys.Enter && EnterMoveNextControl) FindForm()?.SelectNextControl(this, true, true, true, true); };
            Inner.KeyUp += (s, e) => OnKeyUp(e);
            Inner.KeyPress += (s, e) => OnKeyPress(e);
            Inner.Click += (s, e) => OnClick(e);
            Inner.DoubleClick += (s, e) => OnDoubleClick(e);
            Inner.MouseUp += (s, e) => OnMouseUp(e);
            Inner.Leave += (s, e) => DoValidate();
            Controls.Add(Inner);
            Size = new Size(100, 20);
            TabStopChanged += (s, e) => Inner.TabStop = TabStop;
            DataBindings.CollectionChanged += (s, e) => { if (e.Action == CollectionChangeAction.Add && e.Element is Binding b && b.PropertyName == "EditValue") Watch(b); };
        }

        /// <summary>Reads the bound value again whenever the source object tells that its property changed
        /// (Mono's bindings listen only to Property+"Changed" events); through a chained binding source, reads the
        /// member of the parent's item whose value has the bound property (see ChainedSource).</summary>
        void Watch(Binding b)
        {
            INotifyPropertyChanged cur = null;
            void Changed(object s, PropertyChangedEventArgs e)
            {
                if (writing || !string.IsNullOrEmpty(e.PropertyName) && e.PropertyName != b.BindingMemberInfo.BindingField) return;
                if (!IsHandleCreated || !InvokeRequired) b.ReadValue(); else BeginInvoke(new Action(b.ReadValue));
            }
            void Hook()
            {
                if (b.DataSource is BindingSource chained) { ChainedSource.Follow(chained); ChainedSource.Name(chained, new[] { b.BindingMemberInfo.BindingMember }, false, this); }
                var src = b.DataSource is BindingSource bs ? (bs.Count > 0 ? bs.Current : null) : b.DataSource;
                if (ReferenceEquals(src, cur)) return;
                // Mono's Binding writes an empty value as DBNull, which a nullable member refuses; .NET writes null.
                if (src != null && Nullable.GetUnderlyingType(TypeDescriptor.GetProperties(src)[b.BindingMemberInfo.BindingField]?.PropertyType ?? typeof(object)) != null) b.DataSourceNullValue = null;
                if (cur != null) cur.PropertyChanged -= Changed;
                if ((cur = src as INotifyPropertyChanged) != null) cur.PropertyChanged += Changed;
            }
            Hook();
            if (b.DataSource is BindingSource bsrc) { bsrc.CurrentChanged += (s, e) => Hook(); bsrc.DataSourceChanged += (s, e) => Hook(); }
        }

        protected virtual RepositoryItem CreateProperties() => new RepositoryItem();
        protected virtual Control CreateInner() => new TextBox();

        public RepositoryItem Properties => properties;
        /// <summary>
        /// StyleController and MenuManager are only stored here and have no effect. In DevExpress,
        /// a style controller sets the editor's look.
        /// </summary>
        public object StyleController { get; set; }
        public object MenuManager { get; set; }
        public bool EnterMoveNextControl { get; set; }
        public string ToolTip { get => toolTip; set { toolTip = value; tips.SetToolTip(Inner, value); } }
        SuperToolTip superTip;
        public SuperToolTip SuperTip { get => superTip; set { superTip = value; tips.SetToolTip(Inner, value?.ToString()); } }
        public new bool Focused => Inner.ContainsFocus || base.Focused;

        public event EventHandler EditValueChanged;

        [Bindable(true)]
        public object EditValue
        {
            get => editValue;
            set { if (!Equals(editValue, value)) { SetValue(value, false); UpdateDisplay(); } }
        }

        /// <summary>Stores a new value; fromUser also writes it to the data bindings.</summary>
        protected void SetValue(object value, bool fromUser)
        {
            if (Equals(editValue, value)) return;
            editValue = value;
            OnEditValueChanged();
            if (fromUser) WriteBindings();
        }

        protected virtual void OnEditValueChanged()
        {
            EditValueChanged?.Invoke(this, EventArgs.Empty);
            properties.RaiseEditValueChanged(this);
        }

        bool writing;
        void WriteBindings()
        {
            writing = true;
            try { foreach (Binding b in DataBindings) if (b.PropertyName == "EditValue") try { b.WriteValue(); } catch (Exception) { } }
            finally { writing = false; }
        }

        /// <summary>Shows EditValue in the hosted control.</summary>
        protected virtual void UpdateDisplay() { }

        /// <summary>Puts the settings (read-only, font, colours) on the hosted control.</summary>
        protected internal virtual void OnPropertiesChanged()
        {
            var a = properties.Appearance;
            if (a.FontSet) Inner.Font = a.Font;
            if (!a.ForeColor.IsEmpty) Inner.ForeColor = a.ForeColor;
            if (a.BackColor.A == 255) Inner.BackColor = a.BackColor;
            Inner.TabStop = TabStop && properties.AllowFocused;
        }

        public virtual bool DoValidate() { WriteBindings(); return true; }
        public void SelectAll() { if (Inner is TextBoxBase t) t.SelectAll(); else if (Inner is ComboBox c) c.SelectAll(); }
        public new bool Focus() => Inner.Focus();
        protected override void OnGotFocus(EventArgs e) { base.OnGotFocus(e); Inner.Focus(); }
        protected override void OnEnabledChanged(EventArgs e) { base.OnEnabledChanged(e); Inner.Enabled = Enabled; }
        protected override void OnForeColorChanged(EventArgs e) { base.OnForeColorChanged(e); Inner.ForeColor = ForeColor; }
        protected override void OnBackColorChanged(EventArgs e) { base.OnBackColorChanged(e); if (BackColor.A == 255) Inner.BackColor = BackColor; }
        protected override void OnHandleCreated(EventArgs e) { base.OnHandleCreated(e); OnPropertiesChanged(); }
    }

    /// <summary>A text box. With a numeric mask (or in a calculator/spin editor) its value is a decimal.</summary>
    public class TextEdit : BaseEdit
    {
        protected override RepositoryItem CreateProperties() => new RepositoryItemTextEdit();
        public new RepositoryItemTextEdit Properties => (RepositoryItemTextEdit)base.Properties;

        public TextEdit()
        {
            Inner.TextChanged += (s, e) => { if (!Updating) SetValue(ParseText(Inner.Text), true); OnTextChanged(e); };
            Inner.Leave += (s, e) => UpdateDisplay();
            Inner.KeyPress += (s, e) =>
            {
                if (!IsNumeric || char.IsControl(e.KeyChar) || char.IsDigit(e.KeyChar) || e.KeyChar == '-') return;
                var sep = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
                if ((e.KeyChar == '.' || e.KeyChar == ',') && !Inner.Text.Contains(sep) && Inner is TextBoxBase t)
                    t.SelectedText = sep;
                e.Handled = true;
            };
        }

        protected virtual bool IsNumeric => Properties.IsNumericMask;
        protected TextBox Box => Inner as TextBox;

        public override string Text { get => Inner?.Text ?? ""; set { if (Inner != null) Inner.Text = value; } }

        protected virtual object ParseText(string text)
        {
            if (!IsNumeric) return text;
            var t = text.Replace(" ", "").Replace("\u00a0", "");
            return decimal.TryParse(t, NumberStyles.Any, CultureInfo.CurrentCulture, out var d) ? d : (object)null;
        }

        protected virtual string DisplayText =>
            Properties.GetDisplayText(EditValue) is var s && !Inner.Focused ? s : Convert.ToString(EditValue is IFormattable f && IsNumeric ? f.ToString(null, CultureInfo.CurrentCulture) : EditValue);

        protected override void UpdateDisplay()
        {
            Updating = true;
            try { Inner.Text = DisplayText; } finally { Updating = false; }
        }

        protected internal override void OnPropertiesChanged()
        {
            base.OnPropertiesChanged();
            var p = Properties;
            if (Box != null)
            {
                Box.ReadOnly = p.ReadOnly;
                Box.MaxLength = p.MaxLength > 0 ? p.MaxLength : 32767;
                Box.PasswordChar = p.PasswordChar;
                if (p.Appearance.TextOptions.HAlignment != HorzAlignment.Default) Box.TextAlign = AppearanceObject.ToHorizontal(p.Appearance.TextOptions.HAlignment);
                else if (IsNumeric) Box.TextAlign = HorizontalAlignment.Right;
            }
        }
    }

    /// <summary>A text box with buttons; pressing a button raises ButtonClick.</summary>
    public class ButtonEdit : TextEdit
    {
        readonly List<Button> buttons = new List<Button>();
        protected override RepositoryItem CreateProperties() => new RepositoryItemButtonEdit();
        public new RepositoryItemButtonEdit Properties => (RepositoryItemButtonEdit)base.Properties;

        public event ButtonPressedEventHandler ButtonClick { add => Properties.ButtonClick += value; remove => Properties.ButtonClick -= value; }
        public TextEditStyles TextEditStyle { get => Properties.TextEditStyle; set => Properties.TextEditStyle = value; }

        /// <summary>The drop-down button of a combo is the hosted control's own; other buttons are drawn here.</summary>
        protected virtual bool ShowsButton(EditorButton b) => b.Visible && b.Kind != ButtonPredefines.Combo;

        protected internal override void OnPropertiesChanged()
        {
            base.OnPropertiesChanged();
            if (Box != null) { Box.ReadOnly |= Properties.TextEditStyle != TextEditStyles.Standard; Box.Visible = Properties.TextEditStyle != TextEditStyles.HideTextEditor; }
            foreach (var c in buttons) { Controls.Remove(c); c.Dispose(); }
            buttons.Clear();
            bool alone = Properties.TextEditStyle == TextEditStyles.HideTextEditor;
            foreach (var b in Properties.Buttons.Where(ShowsButton))
            {
                var eb = b;
                var c = new Button { Text = eb.Glyph, Image = eb.ImageOptions.Image, Enabled = eb.Enabled, TabStop = false, Width = eb.Width > 0 ? eb.Width : 24, Dock = alone ? DockStyle.Fill : DockStyle.Right };
                c.Click += (s, e) => Properties.RaiseButtonClick(this, eb);
                buttons.Add(c);
                Controls.Add(c);
            }
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            var b = e.Handled ? null : Properties.Buttons.FirstOrDefault(x => x.Shortcut != null && x.Shortcut.Key != Keys.None && x.Shortcut.Key == e.KeyData);
            if (b != null) { e.Handled = true; Properties.RaiseButtonClick(this, b); }
        }
    }

    public class MemoEdit : TextEdit
    {
        protected override RepositoryItem CreateProperties() => new RepositoryItemMemoEdit();
        protected override Control CreateInner() => new TextBox { Multiline = true, AcceptsReturn = true, ScrollBars = ScrollBars.Vertical };
        public new RepositoryItemMemoEdit Properties => (RepositoryItemMemoEdit)base.Properties;
        protected internal override void OnPropertiesChanged() { base.OnPropertiesChanged(); Box.ScrollBars = Properties.ScrollBars; }
    }

    /// <summary>A number editor: Value is the decimal typed.</summary>
    public class CalcEdit : ButtonEdit
    {
        /// <summary>
        /// No calculator drops down in this stub, so the value can only be typed. DevExpress's
        /// CalcEdit opens a calculator pop-up.
        /// </summary>
        protected override RepositoryItem CreateProperties() => new RepositoryItemCalcEdit();
        public new RepositoryItemCalcEdit Properties => (RepositoryItemCalcEdit)base.Properties;
        protected override bool IsNumeric => true;
        public CalcEdit() { EditValue = 0m; }
        public decimal Value { get => EditValue == null ? 0m : Convert.ToDecimal(EditValue); set => EditValue = value; }
        public event EventHandler ValueChanged;
        protected override void OnEditValueChanged() { base.OnEditValueChanged(); ValueChanged?.Invoke(this, EventArgs.Empty); }
        /// <summary>Emptied, it holds 0 unless null input is allowed, so a bound int or decimal gets 0, not DBNull.</summary>
        protected override object ParseText(string text) => base.ParseText(text) ?? (Properties.AllowNullInput == DefaultBoolean.True ? null : (object)0m);
        protected override string DisplayText => Properties.DisplayFormat.FormatType == FormatType.None && !Properties.IsNumericMask && EditValue is decimal d && !Inner.Focused
            ? Math.Round(d, Properties.Precision).ToString(CultureInfo.CurrentCulture) : base.DisplayText;
    }

    /// <summary>A number editor stepped by Increment with the Up/Down keys, kept within MinValue..MaxValue when they are set.</summary>
    public class SpinEdit : ButtonEdit
    {
        protected override RepositoryItem CreateProperties() => new RepositoryItemSpinEdit();
        public new RepositoryItemSpinEdit Properties => (RepositoryItemSpinEdit)base.Properties;
        protected override bool IsNumeric => true;
        public SpinEdit() { EditValue = 0m; }
        public decimal Value { get => EditValue == null ? 0m : Convert.ToDecimal(EditValue); set => EditValue = Clamp(value); }
        public event EventHandler ValueChanged;
        protected override void OnEditValueChanged() { base.OnEditValueChanged(); ValueChanged?.Invoke(this, EventArgs.Empty); }
        decimal Clamp(decimal v) => Properties.MaxValue > Properties.MinValue ? Math.Min(Properties.MaxValue, Math.Max(Properties.MinValue, v)) : v;
        protected override object ParseText(string text) => base.ParseText(text) is decimal d ? Clamp(Properties.IsFloatValue ? d : Math.Truncate(d)) : Properties.AllowNullInput == DefaultBoolean.True ? null : (object)Clamp(0m);
        /// <summary>
        /// Only the Up and Down keys step the value in this stub. DevExpress also draws spin
        /// buttons that step it with the mouse.
        /// </summary>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.Handled || Properties.ReadOnly || (e.KeyCode != Keys.Up && e.KeyCode != Keys.Down)) return;
            SetValue(Clamp(Value + (e.KeyCode == Keys.Up ? Properties.Increment : -Properties.Increment)), true);
            UpdateDisplay(); e.Handled = true;
        }
    }

    /// <summary>A date editor on a DateTimePicker; its value is a DateTime (null when empty).</summary>
    public class DateEdit : ButtonEdit
    {
        protected override RepositoryItem CreateProperties() => new RepositoryItemDateEdit();
        protected override Control CreateInner() => new DateTimePicker { Format = DateTimePickerFormat.Short };
        public new RepositoryItemDateEdit Properties => (RepositoryItemDateEdit)base.Properties;
        DateTimePicker Picker => (DateTimePicker)Inner;
        public DateEdit() { Picker.ValueChanged += (s, e) => { if (!Updating) SetValue(Picker.Value, true); }; }
        public DateTime DateTime { get => EditValue is DateTime d ? d : DateTime.MinValue; set => EditValue = value; }
        /// <summary>
        /// No editor buttons are drawn here; the DateTimePicker's own drop-down takes the place of
        /// DevExpress's calendar button.
        /// </summary>
        protected override bool ShowsButton(EditorButton b) => false;
        protected override object ParseText(string text) => Picker.Value;
        protected override void UpdateDisplay()
        {
            Updating = true;
            try
            {
                var d = EditValue as DateTime?;
                // A null date leaves the picker showing its previous date. DevExpress shows the
                // editor empty in that case.
                if (d.HasValue && d.Value >= Picker.MinDate && d.Value <= Picker.MaxDate) Picker.Value = d.Value;
            }
            finally { Updating = false; }
        }
        protected internal override void OnPropertiesChanged()
        {
            base.OnPropertiesChanged();
            Picker.Enabled = Enabled && !Properties.ReadOnly;
            var f = Properties.DisplayFormat.FormatString;
            if (!string.IsNullOrEmpty(f)) { Picker.Format = DateTimePickerFormat.Custom; Picker.CustomFormat = f.Length == 1 ? CultureInfo.CurrentCulture.DateTimeFormat.GetAllDateTimePatterns(f[0])[0] : f; }
        }
    }

    /// <summary>A check box; its value is ValueChecked/ValueUnchecked (true/false).</summary>
    public class CheckEdit : BaseEdit
    {
        protected override RepositoryItem CreateProperties() => new RepositoryItemCheckEdit();
        protected override Control CreateInner() => new CheckBox();
        public new RepositoryItemCheckEdit Properties => (RepositoryItemCheckEdit)base.Properties;
        protected CheckBox Box => (CheckBox)Inner;
        public CheckEdit()
        {
            EditValue = false;
            Box.CheckedChanged += (s, e) => { if (!Updating) SetValue(Box.Checked ? Properties.ValueChecked : Properties.ValueUnchecked, true); };
        }
        public bool Checked { get => Equals(EditValue, Properties.ValueChecked) || EditValue is bool b && b; set => EditValue = value ? Properties.ValueChecked : Properties.ValueUnchecked; }
        public event EventHandler CheckedChanged;
        protected override void OnEditValueChanged() { base.OnEditValueChanged(); CheckedChanged?.Invoke(this, EventArgs.Empty); }
        protected override void UpdateDisplay() { Updating = true; try { Box.Checked = Checked; } finally { Updating = false; } }
        public override string Text { get => Properties?.Caption ?? ""; set => Properties.Caption = value; }
        protected internal override void OnPropertiesChanged()
        {
            base.OnPropertiesChanged();
            Box.Text = Properties.Caption; Box.AutoCheck = !Properties.ReadOnly;
            Box.CheckAlign = Properties.GlyphAlignment == HorzAlignment.Far ? ContentAlignment.MiddleRight : Properties.GlyphAlignment == HorzAlignment.Center ? ContentAlignment.MiddleCenter : ContentAlignment.MiddleLeft;
        }
    }

    /// <summary>An on/off switch: a push-like check box that shows OnText or OffText.</summary>
    public class ToggleSwitch : CheckEdit
    {
        protected override RepositoryItem CreateProperties() => new RepositoryItemToggleSwitch();
        public new RepositoryItemToggleSwitch Properties => (RepositoryItemToggleSwitch)base.Properties;
        public ToggleSwitch() { Box.Appearance = Appearance.Button; Box.TextAlign = ContentAlignment.MiddleCenter; }
        protected override void UpdateDisplay() { base.UpdateDisplay(); Box.Text = Checked ? Properties.OnText : Properties.OffText; }
        protected internal override void OnPropertiesChanged() { base.OnPropertiesChanged(); Box.Text = Checked ? Properties.OnText : Properties.OffText; }
    }

    /// <summary>A set of radio buttons; its value is the picked item's Value.</summary>
    public class RadioGroup : BaseEdit
    {
        protected override RepositoryItem CreateProperties() => new RepositoryItemRadioGroup();
        protected override Control CreateInner() => new FlowLayoutPanel();
        public new RepositoryItemRadioGroup Properties => (RepositoryItemRadioGroup)base.Properties;
        public int SelectedIndex
        {
            get => Properties.Items.FindIndex(i => Equals(i.Value, EditValue));
            set => EditValue = value >= 0 && value < Properties.Items.Count ? Properties.Items[value].Value : null;
        }
        public event EventHandler SelectedIndexChanged;
        protected override void OnEditValueChanged() { base.OnEditValueChanged(); SelectedIndexChanged?.Invoke(this, EventArgs.Empty); }
        protected override void UpdateDisplay()
        {
            Updating = true;
            try { int i = SelectedIndex; foreach (RadioButton r in Inner.Controls) r.Checked = Inner.Controls.IndexOf(r) == i; } finally { Updating = false; }
        }
        protected internal override void OnPropertiesChanged()
        {
            base.OnPropertiesChanged();
            Inner.Controls.Clear();
            foreach (var item in Properties.Items)
            {
                var it = item;
                var r = new RadioButton { Text = it.Description, AutoSize = true, Enabled = it.Enabled && !Properties.ReadOnly };
                r.CheckedChanged += (s, e) => { if (!Updating && r.Checked) SetValue(it.Value, true); };
                if (!string.IsNullOrEmpty(it.ToolTip)) tips.SetToolTip(r, it.ToolTip);
                Inner.Controls.Add(r);
            }
            UpdateDisplay();
        }
    }

    /// <summary>A combo box of Properties.Items; its value is the picked item (or the typed text).</summary>
    public class ComboBoxEdit : ButtonEdit
    {
        protected override RepositoryItem CreateProperties() => new RepositoryItemComboBox();
        protected override Control CreateInner() => new ComboBox { DropDownStyle = ComboBoxStyle.DropDown };
        public new RepositoryItemComboBox Properties => (RepositoryItemComboBox)base.Properties;
        protected ComboBox Combo => (ComboBox)Inner;
        public ComboBoxEdit()
        {
            Combo.SelectedIndexChanged += (s, e) => { if (!Updating) { SetValue(ItemValue(Combo.SelectedItem), true); SelectedIndexChanged?.Invoke(this, e); } };
        }
        protected virtual object ItemValue(object item) => item;
        public event EventHandler SelectedIndexChanged;
        public int SelectedIndex { get => Combo.SelectedIndex; set => EditValue = value >= 0 && value < Properties.Items.Count ? ItemValue(Properties.Items[value]) : null; }
        public object SelectedItem { get => Combo.SelectedItem; set => EditValue = ItemValue(value); }
        protected override object ParseText(string text) => Combo.SelectedIndex >= 0 && Combo.Text == Combo.GetItemText(Combo.SelectedItem) ? ItemValue(Combo.SelectedItem) : text;
        protected override void UpdateDisplay()
        {
            Updating = true;
            try
            {
                int i = Properties.Items.FindIndex(o => Equals(ItemValue(o), EditValue));
                Combo.SelectedIndex = i;
                if (i < 0 && Combo.DropDownStyle != ComboBoxStyle.DropDownList) Combo.Text = Properties.GetDisplayText(EditValue);
            }
            finally { Updating = false; }
        }
        protected internal override void OnPropertiesChanged()
        {
            base.OnPropertiesChanged();
            Updating = true;
            try
            {
                Combo.Items.Clear(); Combo.Items.AddRange(Properties.Items.ToArray());
                Combo.DropDownStyle = Properties.TextEditStyle == TextEditStyles.Standard && !Properties.ReadOnly ? ComboBoxStyle.DropDown : ComboBoxStyle.DropDownList;
                Combo.Enabled = Enabled && !Properties.ReadOnly;
            }
            finally { Updating = false; }
            UpdateDisplay();
        }
    }

    public class ImageComboBoxEdit : ComboBoxEdit
    {
        protected override RepositoryItem CreateProperties() => new RepositoryItemImageComboBox();
        public new RepositoryItemImageComboBox Properties => (RepositoryItemImageComboBox)base.Properties;
        protected override object ItemValue(object item) => item is ImageComboBoxItem i ? i.Value : item;
    }

    /// <summary>Picks a font family by name; its value is the name.</summary>
    public class FontEdit : ComboBoxEdit
    {
        protected override RepositoryItem CreateProperties() => new RepositoryItemFontEdit();
        public FontEdit() { using (var f = new InstalledFontCollection()) Properties.Items.AddRange(f.Families.Select(x => x.Name).ToArray()); }
    }

    /// <summary>Picks a row of Properties.DataSource; its value is the row's ValueMember field (the row itself without one).</summary>
    public class LookUpEditBase : ButtonEdit
    {
        protected override RepositoryItem CreateProperties() => new RepositoryItemLookUpEditBase();
        protected override Control CreateInner() => new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
        public new RepositoryItemLookUpEditBase Properties => (RepositoryItemLookUpEditBase)base.Properties;
        protected ComboBox Combo => Inner as ComboBox;
        public LookUpEditBase()
        {
            if (Combo == null) return;
            Combo.SelectedIndexChanged += (s, e) => { if (!Updating && Combo.SelectedIndex >= 0) SetValue(Properties.GetMember(Combo.SelectedItem, Properties.ValueMember), true); };
            Combo.DropDown += (s, e) => OnPopup();
            // A row whose DisplayMember is empty shows no text (a ComboBox would show the row's type name).
            Combo.FormattingEnabled = true;
            Combo.Format += (s, e) => e.Value = Convert.ToString(Properties.GetMember(e.ListItem, Properties.DisplayMember));
        }
        IList watched;
        void ListChanged(object s, ListChangedEventArgs e) { if (e.ListChangedType != ListChangedType.ItemChanged) OnPropertiesChanged(); }
        public event AddNewValueEventHandler AddNewValue { add => Properties.AddNewValue += value; remove => Properties.AddNewValue -= value; }
        public event EventHandler Popup;
        protected void OnPopup() => Popup?.Invoke(this, EventArgs.Empty);
        object GetSelectedDataRow() => Properties.GetRowByValue(EditValue);
        protected override object ParseText(string text) => EditValue;
        public override string Text { get => Properties?.GetDisplayText(EditValue) ?? ""; set { } }

        protected override void UpdateDisplay()
        {
            Updating = true;
            try
            {
                if (Combo != null) Combo.SelectedIndex = GetSelectedDataRow() is object row ? Combo.Items.IndexOf(row) : -1;
                else Inner.Text = EditValue == null ? Properties.NullText : Properties.GetDisplayText(EditValue);
            }
            finally { Updating = false; }
        }

        protected internal override void OnPropertiesChanged()
        {
            base.OnPropertiesChanged();
            if (Properties.DataSource is BindingSource chained) { ChainedSource.Follow(chained); ChainedSource.Name(chained, new[] { Properties.DisplayMember, Properties.ValueMember }, true, this); }
            var list = Properties.List;
            if (!ReferenceEquals(list, watched))
            {
                if (watched is IBindingList o) o.ListChanged -= ListChanged;
                if ((watched = list) is IBindingList n) n.ListChanged += ListChanged;
            }
            if (Combo == null) { UpdateDisplay(); return; }
            Updating = true;
            try
            {
                if (!(list is IList l) || Combo.Items.Count != l.Count || !l.Cast<object>().SequenceEqual(Combo.Items.Cast<object>()))
                {
                    Combo.Items.Clear();
                    if (list != null) foreach (var row in list) Combo.Items.Add(row);
                }
                Combo.DisplayMember = Properties.DisplayMember;
                Combo.Enabled = Enabled && !Properties.ReadOnly;
            }
            finally { Updating = false; }
            UpdateDisplay();
        }
    }

    public class LookUpEdit : LookUpEditBase
    {
        protected override RepositoryItem CreateProperties() => new RepositoryItemLookUpEdit();
        public new RepositoryItemLookUpEdit Properties => (RepositoryItemLookUpEdit)base.Properties;
    }

    public class GridLookUpEdit : LookUpEditBase
    {
        protected override RepositoryItem CreateProperties() => new RepositoryItemGridLookUpEdit();
        public new RepositoryItemGridLookUpEdit Properties => (RepositoryItemGridLookUpEdit)base.Properties;
    }

    /// <summary>A look-up whose drop-down is a form with a search box over the rows.</summary>
    public class SearchLookUpEdit : GridLookUpEdit, IPopupControl
    {
        PopupSearchLookUpEditForm popup;
        protected override RepositoryItem CreateProperties() => new RepositoryItemSearchLookUpEdit();
        protected override Control CreateInner() => new TextBox { ReadOnly = true, BackColor = SystemColors.Window };
        public new RepositoryItemSearchLookUpEdit Properties => (RepositoryItemSearchLookUpEdit)base.Properties;
        public SearchLookUpEdit() { Inner.Click += (s, e) => ShowPopup(); Inner.KeyDown += (s, e) => { if (e.KeyCode == Keys.Down || e.KeyCode == Keys.F4) ShowPopup(); }; }
        protected override bool ShowsButton(EditorButton b) => b.Visible;
        public Form PopupWindow => popup;
        public PopupSearchLookUpEditForm GetPopupEditForm() => popup ?? (popup = new PopupSearchLookUpEditForm(this));
        void ShowPopup()
        {
            if (Properties.ReadOnly) return;
            var f = GetPopupEditForm();
            f.Fill();
            f.Location = PointToScreen(new Point(0, Height));
            OnPopup();
            f.Show(FindForm());
            f.SearchBox.Focus();
        }
        internal void ClosePopup() => popup?.Hide();
        internal void Pick(object row) { ClosePopup(); if (row != null) { SetValue(Properties.GetMember(row, Properties.ValueMember), true); UpdateDisplay(); } }
        public override string Text { get => Inner?.Text ?? ""; set { } }
        protected internal override void OnPropertiesChanged()
        {
            base.OnPropertiesChanged();
            if (popup != null && popup.Visible) popup.Fill();
            foreach (Button b in Controls.OfType<Button>())
                if (b.Text == "▼") { b.Click -= ComboClick; b.Click += ComboClick; }
        }
        void ComboClick(object s, EventArgs e) => ShowPopup();
        protected override void Dispose(bool disposing) { if (disposing) popup?.Dispose(); base.Dispose(disposing); }
    }

    public interface ISearchControlClient
    {
        /// <summary>Shows only the rows that contain the text (all rows for an empty text).</summary>
        void ApplyFindFilter(string text);
    }

    /// <summary>A search box; its text filters the Client (a grid) after FindDelay.</summary>
    public class SearchControl : ButtonEdit
    {
        readonly Timer delay = new Timer();
        protected override RepositoryItem CreateProperties() => new RepositoryItemSearchControl();
        public new RepositoryItemSearchControl Properties => (RepositoryItemSearchControl)base.Properties;
        public SearchControl()
        {
            delay.Tick += (s, e) => { delay.Stop(); ApplyFilter(); };
            Inner.TextChanged += (s, e) => { if (Updating) return; delay.Stop(); delay.Interval = Math.Max(1, Properties.FindDelay); delay.Start(); };
            Properties.ButtonClick += (s, e) => { if (e.Button.Kind == ButtonPredefines.Clear) ClearFilter(); else if (e.Button.Kind == ButtonPredefines.Search) ApplyFilter(); };
        }
        public object Client { get => Properties.Client; set => Properties.Client = value; }
        public event EventHandler<SearchControlQueryParamsEventArgs> QuerySearchParameters;
        void ApplyFilter()
        {
            var a = new SearchControlQueryParamsEventArgs(Text);
            QuerySearchParameters?.Invoke(this, a);
            (Client as ISearchControlClient)?.ApplyFindFilter(a.SearchText);
        }
        public void SetFilter(string text) { Text = text; delay.Stop(); ApplyFilter(); }
        public void ClearFilter() => SetFilter("");
        protected override void Dispose(bool disposing) { if (disposing) delay.Dispose(); base.Dispose(disposing); }
    }
}

namespace DevExpress.XtraEditors.Popup
{
    /// <summary>The drop-down of a search look-up: a search box ("TextEdit", its text box "Search") over a list of rows.</summary>
    public class PopupSearchLookUpEditForm : Form
    {
        readonly SearchLookUpEdit owner;
        readonly ListBox list = new ListBox { Dock = DockStyle.Fill, IntegralHeight = false };
        public TextEdit SearchBox { get; } = new TextEdit { Name = "TextEdit", Dock = DockStyle.Top };

        public PopupSearchLookUpEditForm(SearchLookUpEdit owner)
        {
            this.owner = owner;
            FormBorderStyle = FormBorderStyle.SizableToolWindow; ShowInTaskbar = false; StartPosition = FormStartPosition.Manual;
            Size = new Size(Math.Max(300, owner.Width), 300);
            SearchBox.Controls[0].Name = "Search";
            Controls.Add(list); Controls.Add(SearchBox);
            SearchBox.EditValueChanged += (s, e) => Fill();
            SearchBox.KeyDown += (s, e) =>
            {
                if (e.KeyCode == Keys.Down && list.Items.Count > 0) { list.Focus(); list.SelectedIndex = 0; }
                else if (e.KeyCode == Keys.Enter && list.Items.Count > 0) owner.Pick(list.Items[Math.Max(0, list.SelectedIndex)]);
                else if (e.KeyCode == Keys.Escape) owner.ClosePopup();
            };
            list.DoubleClick += (s, e) => owner.Pick(list.SelectedItem);
            list.KeyDown += (s, e) => { if (e.KeyCode == Keys.Enter) owner.Pick(list.SelectedItem); else if (e.KeyCode == Keys.Escape) owner.ClosePopup(); };
            Deactivate += (s, e) => Hide();
        }

        /// <summary>Lists the rows whose shown text contains the search text.</summary>
        public void Fill()
        {
            var p = owner.Properties;
            var text = SearchBox.Text ?? "";
            list.BeginUpdate();
            list.DisplayMember = p.DisplayMember;
            list.Items.Clear();
            if (p.List != null)
                foreach (var row in p.List)
                    if (text == "" || TypeDescriptor.GetProperties(row).Cast<PropertyDescriptor>().Any(d => Convert.ToString(d.GetValue(row))?.IndexOf(text, StringComparison.CurrentCultureIgnoreCase) >= 0))
                        list.Items.Add(row);
            list.EndUpdate();
        }

        protected override void OnFormClosing(FormClosingEventArgs e) { if (e.CloseReason == CloseReason.UserClosing) { e.Cancel = true; Hide(); } base.OnFormClosing(e); }
    }
}
