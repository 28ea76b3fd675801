// Stands in for the DevExpress.XtraEditors forms, buttons, labels and panels, which no registry here serves.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors
{
    public enum LabelAutoSizeMode { Default, None, Vertical }
    public enum ImageLocation { Default, MiddleCenter }

    public class FormIconOptions
    {
        readonly Form form;
        Image image;
        internal FormIconOptions(Form f) { form = f; }
        public Icon Icon { get => form.Icon; set => form.Icon = value; }
        public Image Image { get => image; set { image = value; if (value is Bitmap b) form.Icon = Icon.FromHandle(b.GetHicon()); } }
    }

    public class XtraForm : Form
    {
        public XtraForm()
        {
            IconOptions = new FormIconOptions(this); Font = WindowsFormsSettings.DefaultFont;
            // A bound property (the title) is read again when the binding source's item changes, as .NET's bindings do;
            // Mono's listen only to Property+"Changed" events.
            DataBindings.CollectionChanged += (s, e) =>
            {
                if (e.Action == CollectionChangeAction.Add && e.Element is Binding b && b.DataSource is BindingSource bs)
                    bs.ListChanged += (o, a) => { if (a.ListChangedType == ListChangedType.ItemChanged && bs.Position == a.NewIndex) b.ReadValue(); };
            };
        }
        public FormIconOptions IconOptions { get; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        /// <summary>Whether the title bar has its close button; WinForms shows or hides the title bar's buttons together.</summary>
        public bool CloseBox { get => ControlBox; set => ControlBox = value; }

        // A closed dialog gives the focus back to the control that had it, as the owner's activation does on Windows
        // (Mono with no window manager leaves it on no window, and keys reach nothing).
        Control hadFocus;
        protected override void OnLoad(EventArgs e) { if (Modal) hadFocus = FocusedControl(); base.OnLoad(e); }
        protected override void OnFormClosed(FormClosedEventArgs e) { base.OnFormClosed(e); if (hadFocus?.IsDisposed == false) hadFocus.Focus(); }
        internal static Control FocusedControl()
        {
            Control c = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.ContainsFocus);
            while (c != null && !c.Focused) c = c.Controls.Cast<Control>().FirstOrDefault(x => x.ContainsFocus);
            return c;
        }
    }

    public class XtraUserControl : UserControl
    {
        public XtraUserControl() { Font = WindowsFormsSettings.DefaultFont; }
    }

    /// <summary>Shows a message box and returns the user's answer.</summary>
    public static class XtraMessageBox
    {
        public static DialogResult Show(string text) => Show(text, "");
        public static DialogResult Show(string text, string caption) => Show(text, caption, MessageBoxButtons.OK, MessageBoxIcon.None);
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon) => Show(text, caption, buttons, icon, MessageBoxDefaultButton.Button1);
        /// <summary>Then the control that had the focus has it again (see XtraForm).</summary>
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton)
        {
            var had = XtraForm.FocusedControl();
            try { return MessageBox.Show(text, caption ?? "", buttons, icon, defaultButton); }
            finally { if (had?.IsDisposed == false) had.Focus(); }
        }
    }

    public class SimpleButtonImageOptions
    {
        readonly ButtonBase button;
        internal SimpleButtonImageOptions(ButtonBase b) { button = b; }
        public Image Image { get => button.Image; set { button.Image = value; Location = Location; } }
        ImageLocation location;
        public ImageLocation Location
        {
            get => location;
            set
            {
                location = value;
                button.ImageAlign = value == ImageLocation.MiddleCenter ? ContentAlignment.MiddleCenter : ContentAlignment.MiddleLeft;
                button.TextImageRelation = value == ImageLocation.MiddleCenter || button.Image == null ? TextImageRelation.Overlay : TextImageRelation.ImageBeforeText;
            }
        }
    }

    public class SimpleButton : Button
    {
        static readonly ToolTip tips = new ToolTip();
        string toolTip;
        public SimpleButton() { ImageOptions = new SimpleButtonImageOptions(this); Appearance.Changed += (s, e) => Appearance.ApplyTo(this); }
        public SimpleButtonImageOptions ImageOptions { get; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public PaintStyles PaintStyle { get => FlatStyle == FlatStyle.Flat ? PaintStyles.Light : PaintStyles.Default; set => FlatStyle = value == PaintStyles.Light ? FlatStyle.Flat : FlatStyle.Standard; }
        public object StyleController { get; set; }
        public string ToolTip { get => toolTip; set { toolTip = value; tips.SetToolTip(this, value); } }
        protected override void OnHandleCreated(EventArgs e) { base.OnHandleCreated(e); Appearance.ApplyTo(this); }
        // A WinForms Button raises no DoubleClick; this one does on the second click of a double click, after its Click and
        // once the mouse is released (a dialog its handler shows gets the mouse).
        protected override void OnMouseUp(MouseEventArgs e) { base.OnMouseUp(e); if (e.Button == MouseButtons.Left && e.Clicks == 2) BeginInvoke(new Action(() => { OnDoubleClick(e); OnMouseDoubleClick(e); })); }
    }

    /// <summary>A push button that stays down while Checked.</summary>
    public class CheckButton : CheckBox
    {
        public CheckButton() { Appearance = System.Windows.Forms.Appearance.Button; TextAlign = ContentAlignment.MiddleCenter; ImageOptions = new SimpleButtonImageOptions(this); }
        public SimpleButtonImageOptions ImageOptions { get; }
    }

    public class LabelControl : Label
    {
        LabelAutoSizeMode autoSizeMode;
        public LabelControl() { AutoSize = true; Appearance.Changed += (s, e) => Appearance.ApplyTo(this); }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public object StyleController { get; set; }
        public LabelAutoSizeMode AutoSizeMode { get => autoSizeMode; set { autoSizeMode = value; AutoSize = value != LabelAutoSizeMode.None && value != LabelAutoSizeMode.Vertical; } }
        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            Appearance.ApplyTo(this);
            if (Appearance.TextOptions.HAlignment != HorzAlignment.Default) TextAlign = AppearanceObject.ToContent(Appearance.TextOptions.HAlignment);
        }
    }

    public class HyperlinkLabelControl : LinkLabel
    {
        public HyperlinkLabelControl() { AutoSize = true; }
        public object StyleController { get; set; }
    }

    public class PanelControl : Panel, System.ComponentModel.ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }
        public new BorderStyles BorderStyle { get => base.BorderStyle == System.Windows.Forms.BorderStyle.None ? BorderStyles.NoBorder : BorderStyles.Default; set => base.BorderStyle = value == BorderStyles.NoBorder ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.FixedSingle; }
        public PanelControl() { base.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle; }
    }

    public class GroupControl : GroupBox, System.ComponentModel.ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class SplitterControl : Splitter { }

    /// <summary>A progress bar that runs without end while work goes on.</summary>
    public class MarqueeProgressBarControl : BaseEdit
    {
        protected override Control CreateInner() => new ProgressBar { Style = ProgressBarStyle.Marquee };
    }

    /// <summary>Application-wide look settings.</summary>
    public static class WindowsFormsSettings
    {
        public static Font DefaultFont { get; set; } = Control.DefaultFont;
        public static void LoadApplicationSettings() { }
    }
}

namespace DevExpress.XtraEditors.DXErrorProvider
{
    /// <summary>Shows an error mark with text next to a control.</summary>
    public class DXErrorProvider : ErrorProvider { }
}
