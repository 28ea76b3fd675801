// Stands in for DevExpress.XtraEditors.Controls (editor buttons, items, event args), which no registry here serves.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraEditors.Controls
{
    public enum ButtonPredefines { Glyph, Combo, Ellipsis, Plus, Search, Clear }
    public enum TextEditStyles { Standard, DisableTextEditor, HideTextEditor }
    public enum BorderStyles { Default, NoBorder }
    public enum PaintStyles { Default, Light }
    public enum EditValueChangedFiringMode { Default }

    public class EditorButtonImageOptions
    {
        public Image Image { get; set; }
    }

    /// <summary>A button shown at the right of a button editor; pressing it raises the editor's ButtonClick.</summary>
    public class EditorButton
    {
        public EditorButton() : this(ButtonPredefines.Ellipsis) { }
        public EditorButton(ButtonPredefines kind) { Kind = kind; }
        /// <summary>
        /// This stub keeps only the kind, caption, width, enabled, visible, image and shortcut. It
        /// drops isLeft, the appearances, the tooltips and the tag, all of which DevExpress keeps.
        /// </summary>
        public EditorButton(ButtonPredefines kind, string caption, int width, bool enabled, bool visible, bool isLeft,
            EditorButtonImageOptions imageOptions, KeyShortcut shortcut, SerializableAppearanceObject appearance,
            SerializableAppearanceObject appearanceHovered, SerializableAppearanceObject appearancePressed,
            SerializableAppearanceObject appearanceDisabled, string toolTip, object tag, SuperToolTip superTip, ToolTipAnchor toolTipAnchor)
        {
            Kind = kind; Caption = caption; Width = width; Enabled = enabled; Visible = visible;
            ImageOptions = imageOptions ?? new EditorButtonImageOptions(); Shortcut = shortcut;
        }
        public ButtonPredefines Kind { get; set; }
        public string Caption { get; set; } = "";
        public int Width { get; set; } = -1;
        public bool Enabled { get; set; } = true;
        public bool Visible { get; set; } = true;
        public EditorButtonImageOptions ImageOptions { get; set; } = new EditorButtonImageOptions();
        public KeyShortcut Shortcut { get; set; }

        internal string Glyph => !string.IsNullOrEmpty(Caption) ? Caption :
            Kind == ButtonPredefines.Combo ? "▼" : Kind == ButtonPredefines.Plus ? "+" : Kind == ButtonPredefines.Clear ? "×" :
            Kind == ButtonPredefines.Search ? "?" : ImageOptions.Image != null ? "" : "…";
    }

    public class EditorButtonCollection : List<EditorButton>
    {
        internal event EventHandler Changed;
        public new void Add(EditorButton b) { base.Add(b); Changed?.Invoke(this, EventArgs.Empty); }
        public void AddRange(EditorButton[] b) { base.AddRange(b); Changed?.Invoke(this, EventArgs.Empty); }
        public new void Clear() { base.Clear(); Changed?.Invoke(this, EventArgs.Empty); }
    }

    public class ButtonPressedEventArgs : EventArgs
    {
        public ButtonPressedEventArgs(EditorButton button) { Button = button; }
        public EditorButton Button { get; }
    }
    public delegate void ButtonPressedEventHandler(object sender, ButtonPressedEventArgs e);

    public class AddNewValueEventArgs : EventArgs { }
    public delegate void AddNewValueEventHandler(object sender, AddNewValueEventArgs e);

    /// <summary>A column of a look-up editor's list: the field shown and its caption.</summary>
    public class LookUpColumnInfo
    {
        public LookUpColumnInfo() { }
        public LookUpColumnInfo(string fieldName, string caption) { FieldName = fieldName; Caption = caption; }
        public string FieldName { get; set; }
        public string Caption { get; set; }
    }

    public class ImageComboBoxItem
    {
        public ImageComboBoxItem() { }
        /// <summary>
        /// The imageIndex argument is ignored here, so no image shows. DevExpress stores it as the
        /// item's ImageIndex.
        /// </summary>
        public ImageComboBoxItem(string description, object value, int imageIndex) { Description = description; Value = value; }
        public string Description { get; set; }
        public object Value { get; set; }
        public override string ToString() => Description;
    }

    public class RadioGroupItem
    {
        public RadioGroupItem() { }
        public RadioGroupItem(object value, string description) { Value = value; Description = description; }
        public RadioGroupItem(object value, string description, bool enabled, object tag, string toolTip) : this(value, description) { Enabled = enabled; ToolTip = toolTip; }
        public object Value { get; set; }
        public string Description { get; set; }
        public bool Enabled { get; set; } = true;
        public string ToolTip { get; set; }
    }

    /// <summary>Shows one image of a list at a time, with buttons to step through them.</summary>
    public class ImageSlider : PictureBox
    {
        public ImageSlider() { SizeMode = PictureBoxSizeMode.Zoom; }
        public List<Image> Images { get; } = new List<Image>();
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        int current = -1;
        public int CurrentImageIndex { get => current; set { current = value; Image = value >= 0 && value < Images.Count ? Images[value] : null; } }
        public void SlideNext() { if (Images.Count > 0) CurrentImageIndex = (current + 1) % Images.Count; }
        public void SlideFirst() => CurrentImageIndex = Images.Count > 0 ? 0 : -1;
    }
}
