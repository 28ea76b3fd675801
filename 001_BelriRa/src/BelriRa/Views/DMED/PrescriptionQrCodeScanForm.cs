using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Alerter;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using ExcelDataReader;
using Newtonsoft.Json;
using LanvoLix;
using BelriRa.Views.DMED.Models;
using NordaRo.Helpers;

namespace BelriRa.Views.DMED
{
    /// <summary>
    /// Dialog that takes a prescription QR code or hands off to a search by PINFL, then reports
    /// patient ID, safe code and the trusted-person flag through Find or FindByPinfl.
    /// </summary>
    public class PrescriptionQrCodeScanForm : BaseForm
    {
        public PrescriptionQrCodeScanForm()
        {
            InitializeComponent();
        }

        public string safe_code { get; set; }
        public string patient_id { get; set; }
        public bool is_confidant { get; set; }

        private void txtQRCodeInput_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Scanners end the code with Enter, so only the carriage return triggers parsing.
            if (e.KeyChar == '\r')
            {
                try
                {
                    // The scanned text must split on '-' into exactly three parts; the first part
                    // is ignored, the second is the patient ID and the third the safe code.
                    string[] result = this.txtQRCodeInput.Text.Split('-');

                    // Any other count, including text with no dash or extra dashes, shows a
                    // message and keeps the dialog open for another scan.
                    if (result.Length != 3)
                    {
                        XtraMessageBox.Show(strings.qr_code_entered_incorrectly, null);
                        return;
                    }

                    patient_id = result[1];
                    safe_code = result[2];
                    // The flag is read when Enter is pressed, so it must be ticked before
                    // scanning.
                    is_confidant = chkIsConfidant.Checked;

                    // Callers may leave Find unset and read the public properties after the dialog
                    // returns OK.
                    if (this.Find != null)
                    {
                        this.Find.Invoke(patient_id, safe_code, is_confidant);
                    }

                    DialogResult = DialogResult.OK;
                    this.Close();
                }
                catch (Exception ex)
                {
                    GlobalReflection.WriteStackTrace(ex);
                    ex.WriteErrorToFile();
                    // Selecting the text lets the next scan overwrite it instead of appending.
                    txtQRCodeInput.SelectAll();
                }
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            try
            {
                DialogResult = DialogResult.Cancel;
                this.Close();
            }
            catch (Exception ex)
            {
                ex.WriteErrorToFile();
            }
        }

        public Action<string, string, bool> Find { get; set; }
        /// <summary>
        /// Called instead of Find when the patient is found by PINFL, with the same argument order.
        /// </summary>
        public Action<string, string, bool> FindByPinfl { get; set; }

        private void btnPinflWindow_Click(object sender, EventArgs e)
        {
            try
            {
                var frm = new PrescriptionSearchByPinflForm();
                // Cancelling the PINFL window leaves this dialog open.
                if (frm.ShowDialog() != DialogResult.OK)
                {
                    return;
                }

                var pinfl = frm.pinfl;
                // These locals shadow the properties, which keep their earlier values on this
                // path.
                var safe_code = frm.safe_code;
                var is_confidant = frm.is_confidant;

                if (this.FindByPinfl != null)
                {
                    this.FindByPinfl.Invoke(pinfl, safe_code, is_confidant);
                }

                DialogResult = DialogResult.OK;
                this.Close();
            }
            catch (Exception ex)
            {
                GlobalReflection.WriteStackTrace(ex);
                ex.WriteErrorToFile();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PrescriptionQrCodeScanForm));
            layoutControl = new DevExpress.XtraLayout.LayoutControl();
            chkIsConfidant = new DevExpress.XtraEditors.CheckEdit();
            btnCancel = new DevExpress.XtraEditors.SimpleButton();
            txtQRCodeInput = new DevExpress.XtraEditors.TextEdit();
            Root = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            simpleSeparator = new DevExpress.XtraLayout.SimpleSeparator();
            layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            simpleLabelItem1 = new DevExpress.XtraLayout.SimpleLabelItem();
            simpleButton1 = new DevExpress.XtraEditors.SimpleButton();
            layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)layoutControl).BeginInit();
            layoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)chkIsConfidant.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtQRCodeInput.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)Root).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)simpleSeparator).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem3).BeginInit();
            ((System.ComponentModel.ISupportInitialize)simpleLabelItem1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem4).BeginInit();
            SuspendLayout();
            // 
            // layoutControl
            // 
            layoutControl.Controls.Add(simpleButton1);
            layoutControl.Controls.Add(chkIsConfidant);
            layoutControl.Controls.Add(btnCancel);
            layoutControl.Controls.Add(txtQRCodeInput);
            layoutControl.Dock = DockStyle.Fill;
            layoutControl.Location = new Point(0, 0);
            layoutControl.Name = "layoutControl";
            layoutControl.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new Rectangle(850, 0, 650, 400);
            layoutControl.Root = Root;
            layoutControl.Size = new Size(538, 152);
            layoutControl.TabIndex = 0;
            layoutControl.Text = "layoutControl";
            // 
            // chkIsConfidant
            // 
            chkIsConfidant.Location = new Point(12, 64);
            chkIsConfidant.Name = "chkIsConfidant";
            chkIsConfidant.Properties.Caption = "Bemorning ishonchli shaxsi tomonidan olinsinmi?";
            chkIsConfidant.Size = new Size(449, 23);
            chkIsConfidant.StyleController = layoutControl;
            chkIsConfidant.TabIndex = 6;
            // 
            // btnCancel
            // 
            btnCancel.Location = new Point(431, 115);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new Size(95, 24);
            btnCancel.StyleController = layoutControl;
            btnCancel.TabIndex = 5;
            btnCancel.Text = "Bekor qilish";
            btnCancel.Click += btnCancel_Click;
            // 
            // txtQRCodeInput
            // 
            txtQRCodeInput.Location = new Point(12, 34);
            txtQRCodeInput.Name = "txtQRCodeInput";
            txtQRCodeInput.Size = new Size(514, 26);
            txtQRCodeInput.StyleController = layoutControl;
            txtQRCodeInput.TabIndex = 4;
            txtQRCodeInput.KeyPress += txtQRCodeInput_KeyPress;
            // 
            // Root
            // 
            Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            Root.GroupBordersVisible = false;
            Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlItem1, emptySpaceItem1, layoutControlItem2, emptySpaceItem2, simpleSeparator, layoutControlItem3, simpleLabelItem1, layoutControlItem4 });
            Root.Name = "Root";
            Root.Size = new Size(538, 152);
            Root.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            layoutControlItem1.Control = txtQRCodeInput;
            layoutControlItem1.Location = new Point(0, 0);
            layoutControlItem1.Name = "layoutControlItem1";
            layoutControlItem1.Size = new Size(518, 52);
            layoutControlItem1.Text = "QR Kod";
            layoutControlItem1.TextLocation = DevExpress.Utils.Locations.Top;
            layoutControlItem1.TextSize = new Size(373, 19);
            // 
            // emptySpaceItem1
            // 
            emptySpaceItem1.AllowHotTrack = false;
            emptySpaceItem1.Location = new Point(453, 52);
            emptySpaceItem1.Name = "emptySpaceItem1";
            emptySpaceItem1.Size = new Size(65, 27);
            emptySpaceItem1.TextSize = new Size(0, 0);
            // 
            // layoutControlItem2
            // 
            layoutControlItem2.Control = btnCancel;
            layoutControlItem2.Location = new Point(419, 103);
            layoutControlItem2.Name = "layoutControlItem2";
            layoutControlItem2.Size = new Size(99, 29);
            layoutControlItem2.TextSize = new Size(0, 0);
            layoutControlItem2.TextVisible = false;
            // 
            // emptySpaceItem2
            // 
            emptySpaceItem2.AllowHotTrack = false;
            emptySpaceItem2.Location = new Point(112, 103);
            emptySpaceItem2.Name = "emptySpaceItem2";
            emptySpaceItem2.Size = new Size(307, 29);
            emptySpaceItem2.TextSize = new Size(0, 0);
            // 
            // simpleSeparator
            // 
            simpleSeparator.AllowHotTrack = false;
            simpleSeparator.Location = new Point(0, 102);
            simpleSeparator.Name = "simpleSeparator";
            simpleSeparator.Size = new Size(518, 1);
            // 
            // layoutControlItem3
            // 
            layoutControlItem3.Control = chkIsConfidant;
            layoutControlItem3.Location = new Point(0, 52);
            layoutControlItem3.Name = "layoutControlItem3";
            layoutControlItem3.Size = new Size(453, 27);
            layoutControlItem3.Text = "layoutControlItem3";
            layoutControlItem3.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            layoutControlItem3.TextSize = new Size(0, 0);
            layoutControlItem3.TextToControlDistance = 0;
            layoutControlItem3.TextVisible = false;
            // 
            // simpleLabelItem1
            // 
            simpleLabelItem1.AllowHotTrack = false;
            simpleLabelItem1.AppearanceItemCaption.ForeColor = Color.Red;
            simpleLabelItem1.AppearanceItemCaption.Options.UseForeColor = true;
            simpleLabelItem1.Location = new Point(0, 79);
            simpleLabelItem1.Name = "simpleLabelItem1";
            simpleLabelItem1.Size = new Size(518, 23);
            simpleLabelItem1.Text = "* Faqat Bemorning ishonchli shaxsi uchun";
            simpleLabelItem1.TextSize = new Size(373, 19);
            // 
            // simpleButton1
            // 
            simpleButton1.Location = new Point(12, 115);
            simpleButton1.Name = "simpleButton1";
            simpleButton1.Size = new Size(108, 24);
            simpleButton1.StyleController = layoutControl;
            simpleButton1.TabIndex = 7;
            simpleButton1.Text = "PINFL oynasi";
            simpleButton1.Click += btnPinflWindow_Click;
            // 
            // layoutControlItem4
            // 
            layoutControlItem4.Control = simpleButton1;
            layoutControlItem4.Location = new Point(0, 103);
            layoutControlItem4.Name = "layoutControlItem4";
            layoutControlItem4.Size = new Size(112, 29);
            layoutControlItem4.TextSize = new Size(0, 0);
            layoutControlItem4.TextVisible = false;
            // 
            // PrescriptionQrCodeScanForm
            // 
            AutoScaleDimensions = new SizeF(9F, 19F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(538, 152);
            Controls.Add(layoutControl);
            IconOptions.Icon = (Icon)resources.GetObject("PrescriptionQrCodeScanForm.IconOptions.Icon");
            Margin = new Padding(4);
            Name = "PrescriptionQrCodeScanForm";
            Text = "Retsept QR kodi";
            ((System.ComponentModel.ISupportInitialize)layoutControl).EndInit();
            layoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)chkIsConfidant.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)txtQRCodeInput.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)Root).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem1).EndInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem1).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem2).EndInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem2).EndInit();
            ((System.ComponentModel.ISupportInitialize)simpleSeparator).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem3).EndInit();
            ((System.ComponentModel.ISupportInitialize)simpleLabelItem1).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem4).EndInit();
            ResumeLayout(false);
        }

        #endregion

        private System.ComponentModel.IContainer components;
        private DevExpress.XtraLayout.LayoutControl layoutControl;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private SimpleButton btnCancel;
        private TextEdit txtQRCodeInput;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private DevExpress.XtraLayout.SimpleSeparator simpleSeparator;
        private CheckEdit chkIsConfidant;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.SimpleLabelItem simpleLabelItem1;
        private SimpleButton simpleButton1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
    }
}
