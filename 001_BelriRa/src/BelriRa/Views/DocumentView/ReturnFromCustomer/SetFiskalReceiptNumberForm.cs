/*
 * A modal WinForms dialog that asks for a receipt sequence number and a cancel-local-sale
 * checkbox, and exposes both through read-only properties. The caller should read those properties
 * after the dialog returns OK. The OK button closes the dialog with DialogResult.OK only when the
 * number is nonzero; otherwise it shows a message and the dialog stays open.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Mask;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace BelriRa.Views.DocumentView.ReturnFromCustomer
{
    public class SetFiskalReceiptNumberForm : BaseForm
    {
        /// <summary>
        /// Casts the editor's decimal Value to int; the editor allows only whole numbers from 1 to
        /// 999999, so the cast fits in an int.
        /// </summary>
        public int ReceiptSeq => (int)spinReceiptSeq.Value;
        public bool CanceLocalSale => chkCancelLocalSale.Checked;
        public SetFiskalReceiptNumberForm()
        {
            InitializeComponent();
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // Zero is rejected and no DialogResult is set, so the caller cannot receive OK with a
            // zero sequence.
            if (ReceiptSeq == 0)
            {
                Helpers.XtraMessageBoxHelper.ShowMessage(PAMPSLBLgyTTDNc4uTc.pNmpSKBMMaWj2IKBTh6.GjBT6aGO3jj(139780), null);
                return;
            }
            // DialogResult is set before Close so that ShowDialog returns OK to the caller.
            DialogResult = DialogResult.OK;
            Close();
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.SimpleButton btnOk;
        private DevExpress.XtraEditors.CheckEdit chkCancelLocalSale;
        private DevExpress.XtraLayout.LayoutControl layoutControl;
        private DevExpress.XtraLayout.LayoutControlGroup layoutRoot;
        private DevExpress.XtraLayout.LayoutControlItem layoutItemCancelLocalSale;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceBottom;
        private DevExpress.XtraLayout.LayoutControlItem layoutItemOk;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceMiddle;
        private DevExpress.XtraEditors.LabelControl lblCancelLocalSale;
        private DevExpress.XtraEditors.SpinEdit spinReceiptSeq;
        private DevExpress.XtraLayout.LayoutControlItem layoutItemReceiptSeq;
        private DevExpress.XtraLayout.LayoutControlItem layoutItemLabel;
        /// <summary>
        /// Builds the layout. The spin editor starts at 1, accepts only integers from 1 to 999999,
        /// and the OK button's Click is wired to btnOk_Click.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SetFiskalReceiptNumberForm));
            this.btnOk = new DevExpress.XtraEditors.SimpleButton();
            this.layoutControl = new DevExpress.XtraLayout.LayoutControl();
            this.lblCancelLocalSale = new DevExpress.XtraEditors.LabelControl();
            this.spinReceiptSeq = new DevExpress.XtraEditors.SpinEdit();
            this.chkCancelLocalSale = new DevExpress.XtraEditors.CheckEdit();
            this.layoutRoot = new DevExpress.XtraLayout.LayoutControlGroup();
            this.emptySpaceBottom = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutItemOk = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceMiddle = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutItemReceiptSeq = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutItemLabel = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutItemCancelLocalSale = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).BeginInit();
            this.layoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spinReceiptSeq.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkCancelLocalSale.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutRoot)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceBottom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemOk)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceMiddle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemReceiptSeq)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemLabel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemCancelLocalSale)).BeginInit();
            this.SuspendLayout();
            this.btnOk.Location = new System.Drawing.Point(429, 160);
            this.btnOk.Name = PAMPSLBLgyTTDNc4uTc.pNmpSKBMMaWj2IKBTh6.GjBT6aGO3jj(54776);
            this.btnOk.Size = new System.Drawing.Size(143, 24);
            this.btnOk.StyleController = this.layoutControl;
            this.btnOk.TabIndex = 0;
            this.btnOk.Text = PAMPSLBLgyTTDNc4uTc.pNmpSKBMMaWj2IKBTh6.GjBT6aGO3jj(104304);
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            this.layoutControl.Controls.Add(this.lblCancelLocalSale);
            this.layoutControl.Controls.Add(this.spinReceiptSeq);
            this.layoutControl.Controls.Add(this.btnOk);
            this.layoutControl.Controls.Add(this.chkCancelLocalSale);
            this.layoutControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl.Location = new System.Drawing.Point(0, 0);
            this.layoutControl.Name = PAMPSLBLgyTTDNc4uTc.pNmpSKBMMaWj2IKBTh6.GjBT6aGO3jj(49312);
            this.layoutControl.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(735, 260, 650, 400);
            this.layoutControl.Root = this.layoutRoot;
            this.layoutControl.Size = new System.Drawing.Size(584, 196);
            this.layoutControl.TabIndex = 2;
            this.layoutControl.Text = PAMPSLBLgyTTDNc4uTc.pNmpSKBMMaWj2IKBTh6.GjBT6aGO3jj(49312);
            this.lblCancelLocalSale.Appearance.Options.UseTextOptions = true;
            this.lblCancelLocalSale.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.lblCancelLocalSale.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblCancelLocalSale.Location = new System.Drawing.Point(37, 66);
            this.lblCancelLocalSale.Name = PAMPSLBLgyTTDNc4uTc.pNmpSKBMMaWj2IKBTh6.GjBT6aGO3jj(23904);
            this.lblCancelLocalSale.Size = new System.Drawing.Size(535, 38);
            this.lblCancelLocalSale.StyleController = this.layoutControl;
            this.lblCancelLocalSale.TabIndex = 5;
            this.lblCancelLocalSale.Text = PAMPSLBLgyTTDNc4uTc.pNmpSKBMMaWj2IKBTh6.GjBT6aGO3jj(140086);
            this.spinReceiptSeq.EditValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.spinReceiptSeq.Location = new System.Drawing.Point(12, 36);
            this.spinReceiptSeq.Name = PAMPSLBLgyTTDNc4uTc.pNmpSKBMMaWj2IKBTh6.GjBT6aGO3jj(72258);
            this.spinReceiptSeq.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinReceiptSeq.Properties.IsFloatValue = false;
            this.spinReceiptSeq.Properties.MaskSettings.Set(PAMPSLBLgyTTDNc4uTc.pNmpSKBMMaWj2IKBTh6.GjBT6aGO3jj(57804), PAMPSLBLgyTTDNc4uTc.pNmpSKBMMaWj2IKBTh6.GjBT6aGO3jj(72104));
            this.spinReceiptSeq.Properties.MaxValue = new decimal(new int[] {
            999999,
            0,
            0,
            0});
            this.spinReceiptSeq.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.spinReceiptSeq.Size = new System.Drawing.Size(560, 26);
            this.spinReceiptSeq.StyleController = this.layoutControl;
            this.spinReceiptSeq.TabIndex = 4;
            this.chkCancelLocalSale.Location = new System.Drawing.Point(12, 66);
            this.chkCancelLocalSale.Name = PAMPSLBLgyTTDNc4uTc.pNmpSKBMMaWj2IKBTh6.GjBT6aGO3jj(61050);
            this.chkCancelLocalSale.Properties.Caption = "";
            this.chkCancelLocalSale.Size = new System.Drawing.Size(21, 20);
            this.chkCancelLocalSale.StyleController = this.layoutControl;
            this.chkCancelLocalSale.TabIndex = 1;
            this.layoutRoot.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutRoot.GroupBordersVisible = false;
            this.layoutRoot.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.emptySpaceBottom,
            this.layoutItemOk,
            this.emptySpaceMiddle,
            this.layoutItemReceiptSeq,
            this.layoutItemLabel,
            this.layoutItemCancelLocalSale});
            this.layoutRoot.Name = PAMPSLBLgyTTDNc4uTc.pNmpSKBMMaWj2IKBTh6.GjBT6aGO3jj(49460);
            this.layoutRoot.Size = new System.Drawing.Size(584, 196);
            this.layoutRoot.TextVisible = false;
            this.emptySpaceBottom.AllowHotTrack = false;
            this.emptySpaceBottom.Location = new System.Drawing.Point(0, 148);
            this.emptySpaceBottom.Name = PAMPSLBLgyTTDNc4uTc.pNmpSKBMMaWj2IKBTh6.GjBT6aGO3jj(50406);
            this.emptySpaceBottom.Size = new System.Drawing.Size(417, 28);
            this.emptySpaceBottom.TextSize = new System.Drawing.Size(0, 0);
            this.layoutItemOk.Control = this.btnOk;
            this.layoutItemOk.Location = new System.Drawing.Point(417, 148);
            this.layoutItemOk.Name = PAMPSLBLgyTTDNc4uTc.pNmpSKBMMaWj2IKBTh6.GjBT6aGO3jj(49512);
            this.layoutItemOk.Size = new System.Drawing.Size(147, 28);
            this.layoutItemOk.TextSize = new System.Drawing.Size(0, 0);
            this.layoutItemOk.TextVisible = false;
            this.emptySpaceMiddle.AllowHotTrack = false;
            this.emptySpaceMiddle.Location = new System.Drawing.Point(0, 96);
            this.emptySpaceMiddle.Name = PAMPSLBLgyTTDNc4uTc.pNmpSKBMMaWj2IKBTh6.GjBT6aGO3jj(49552);
            this.emptySpaceMiddle.Size = new System.Drawing.Size(564, 52);
            this.emptySpaceMiddle.TextSize = new System.Drawing.Size(0, 0);
            this.layoutItemReceiptSeq.Control = this.spinReceiptSeq;
            this.layoutItemReceiptSeq.Location = new System.Drawing.Point(0, 0);
            this.layoutItemReceiptSeq.Name = PAMPSLBLgyTTDNc4uTc.pNmpSKBMMaWj2IKBTh6.GjBT6aGO3jj(50440);
            this.layoutItemReceiptSeq.Size = new System.Drawing.Size(564, 54);
            this.layoutItemReceiptSeq.Text = PAMPSLBLgyTTDNc4uTc.pNmpSKBMMaWj2IKBTh6.GjBT6aGO3jj(140248);
            this.layoutItemReceiptSeq.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutItemReceiptSeq.TextLocation = DevExpress.Utils.Locations.Left;
            this.layoutItemReceiptSeq.TextSize = new System.Drawing.Size(502, 19);
            this.layoutItemReceiptSeq.TextToControlDistance = 5;
            this.layoutItemLabel.Control = this.lblCancelLocalSale;
            this.layoutItemLabel.Location = new System.Drawing.Point(25, 54);
            this.layoutItemLabel.Name = PAMPSLBLgyTTDNc4uTc.pNmpSKBMMaWj2IKBTh6.GjBT6aGO3jj(50490);
            this.layoutItemLabel.Size = new System.Drawing.Size(539, 42);
            this.layoutItemLabel.TextSize = new System.Drawing.Size(0, 0);
            this.layoutItemLabel.TextVisible = false;
            this.layoutItemCancelLocalSale.AppearanceItemCaption.Options.UseTextOptions = true;
            this.layoutItemCancelLocalSale.AppearanceItemCaption.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.layoutItemCancelLocalSale.Control = this.chkCancelLocalSale;
            this.layoutItemCancelLocalSale.Location = new System.Drawing.Point(0, 54);
            this.layoutItemCancelLocalSale.Name = PAMPSLBLgyTTDNc4uTc.pNmpSKBMMaWj2IKBTh6.GjBT6aGO3jj(49472);
            this.layoutItemCancelLocalSale.Size = new System.Drawing.Size(25, 42);
            this.layoutItemCancelLocalSale.Text = PAMPSLBLgyTTDNc4uTc.pNmpSKBMMaWj2IKBTh6.GjBT6aGO3jj(140374);
            this.layoutItemCancelLocalSale.TextLocation = DevExpress.Utils.Locations.Left;
            this.layoutItemCancelLocalSale.TextSize = new System.Drawing.Size(0, 0);
            this.layoutItemCancelLocalSale.TextVisible = false;
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 19F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(584, 196);
            this.Controls.Add(this.layoutControl);
            this.IconOptions.Icon = ((System.Drawing.Icon)(resources.GetObject(PAMPSLBLgyTTDNc4uTc.pNmpSKBMMaWj2IKBTh6.GjBT6aGO3jj(140566))));
            this.Name = PAMPSLBLgyTTDNc4uTc.pNmpSKBMMaWj2IKBTh6.GjBT6aGO3jj(140656);
            this.Text = PAMPSLBLgyTTDNc4uTc.pNmpSKBMMaWj2IKBTh6.GjBT6aGO3jj(140712);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).EndInit();
            this.layoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.spinReceiptSeq.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkCancelLocalSale.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutRoot)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceBottom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemOk)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceMiddle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemReceiptSeq)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemLabel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemCancelLocalSale)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
