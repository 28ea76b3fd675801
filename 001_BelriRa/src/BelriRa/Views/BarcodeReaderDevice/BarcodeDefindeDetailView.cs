/*
 * Identifies which input device is the barcode scanner. While the form is open, every key press
 * seen through raw input stores its device name in the app config. Pressing Enter unhooks the
 * handler, saves the config and closes the form with OK. The saved name comes from the latest key
 * press, so a keyboard key pressed after the scan replaces the scanner's name.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using RawInput_dll;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace BelriRa.Views.BarcodeReaderDevice
{
    public class BarcodeDefindeDetailView : BaseForm
    {
        private RawInput rawInput;
        private IContainer components = null;
        private LayoutControl layoutControl;
        private LayoutControlGroup layoutControlGroup;
        private SimpleLabelItem simpleLabelItem;

        public BarcodeDefindeDetailView()
        {
            InitializeComponent();
            AttachRawInput();
        }

        private void AttachRawInput()
        {
            // Reading Handle forces the window handle to exist during construction, since raw
            // input is registered against it.
            rawInput = new RawInput(Handle);
            rawInput.KeyPressed += RawInput_KeyPressed;
        }

        private void RawInput_KeyPressed(object sender, RawInput_dll.InputEventArg e)
        {
            AppConfigManager.Model.BarcodeDeviceName = e.KeyPressEvent.DeviceName;
        }

        private void RemoveExeption()
        {
            if (!(rawInput is null))
                rawInput.KeyPressed -= RawInput_KeyPressed;
        }

        private void BarcodeDefindeDetailView_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                RemoveExeption();
                AppConfigManager.Save();
                XtraMessageBox.Show(LanguageManager.Language.SuccessOperationMsg, LanguageManager.Language.SuccessOperationTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                DialogResult = DialogResult.OK;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// KeyPreview is set true here, so the form's KeyDown handler sees Enter even when a child
        /// control has focus.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(BarcodeDefindeDetailView));
            layoutControl = new LayoutControl();
            layoutControlGroup = new LayoutControlGroup();
            simpleLabelItem = new SimpleLabelItem();
            ((ISupportInitialize)layoutControl).BeginInit();
            ((ISupportInitialize)layoutControlGroup).BeginInit();
            ((ISupportInitialize)simpleLabelItem).BeginInit();
            SuspendLayout();
            // 
            // layoutControl
            // 
            layoutControl.Dock = DockStyle.Fill;
            layoutControl.Location = new Point(0, 0);
            layoutControl.Name = "layoutControl";
            layoutControl.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new Rectangle(1002, 0, 650, 400);
            layoutControl.Root = layoutControlGroup;
            layoutControl.Size = new Size(555, 178);
            layoutControl.TabIndex = 0;
            layoutControl.Text = "layoutControl";
            // 
            // layoutControlGroup
            // 
            layoutControlGroup.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            layoutControlGroup.GroupBordersVisible = false;
            layoutControlGroup.Items.AddRange(new BaseLayoutItem[] { simpleLabelItem });
            layoutControlGroup.Name = "Root";
            layoutControlGroup.Size = new Size(555, 178);
            layoutControlGroup.TextVisible = false;
            // 
            // simpleLabelItem
            // 
            simpleLabelItem.AllowHotTrack = false;
            simpleLabelItem.AppearanceItemCaption.Font = new Font("Tahoma", 25F);
            simpleLabelItem.AppearanceItemCaption.Options.UseFont = true;
            simpleLabelItem.Location = new Point(0, 0);
            simpleLabelItem.Name = "simpleLabelItem";
            simpleLabelItem.Size = new Size(535, 158);
            simpleLabelItem.Text = "Отсканируйте штрих-код и нажмите Enter";
            simpleLabelItem.TextSize = new Size(500, 40);
            // 
            // BarcodeDefindeDetailView
            // 
            AutoScaleDimensions = new SizeF(9F, 19F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(555, 178);
            Controls.Add(layoutControl);
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            IconOptions.Icon = (Icon)resources.GetObject("BarcodeDefindeDetailView.IconOptions.Icon");
            KeyPreview = true;
            Name = "BarcodeDefindeDetailView";
            Text = "Определение сканера штрих-кода";
            KeyDown += BarcodeDefindeDetailView_KeyDown;
            ((ISupportInitialize)layoutControl).EndInit();
            ((ISupportInitialize)layoutControlGroup).EndInit();
            ((ISupportInitialize)simpleLabelItem).EndInit();
            ResumeLayout(false);
        }
    }
}
