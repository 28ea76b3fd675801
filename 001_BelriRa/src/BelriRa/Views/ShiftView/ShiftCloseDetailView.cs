/*
 * A dialog for closing a shift. The constructor binds the given ShiftModel to a BindingSource.
 * That source two-way binds EndAmountInCash to a numeric text field and Note to a memo. OK commits
 * pending edits and returns DialogResult.OK; Cancel returns DialogResult.Cancel.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Drawing;
using System.Windows.Forms;

namespace BelriRa.Views.ShiftView
{
    public class ShiftCloseDetailView : BaseForm
    {
        #region ViewRegion
        private DevExpress.XtraDataLayout.DataLayoutControl dataLayoutControl;
        private DevExpress.XtraLayout.LayoutControlGroup internalLayoutControlGroup;
        private DevExpress.XtraEditors.SimpleButton cancelButton;
        private DevExpress.XtraLayout.LayoutControlGroup buttonsLayoutGroup;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem;
        private DevExpress.XtraEditors.TextEdit cashAmountTextEdit;
        private DevExpress.XtraEditors.MemoEdit shiftCommentMemoEdit;
        private DevExpress.XtraLayout.LayoutControlItem cancelButtonLayoutItem;
        private DevExpress.XtraLayout.LayoutControlItem shiftCommentLayoutItem;
        private DevExpress.XtraLayout.LayoutControlItem cashAmountLayoutItem;
        private DevExpress.XtraLayout.EmptySpaceItem buttonsEmptySpaceItem;
        private DevExpress.XtraEditors.SimpleButton okButton;
        private DevExpress.XtraLayout.LayoutControlItem okButtonLayoutItem;
        private DevExpress.XtraLayout.SimpleSeparator separator;
        private System.Windows.Forms.BindingSource shiftModelBindingSource;
        private System.ComponentModel.IContainer components;

        #endregion

        #region public

        public ShiftCloseDetailView(ShiftModel model)
        {
            this.InitializeComponent();
            // This must follow InitializeComponent, which sets the DataSource to
            // typeof(ShiftModel); the live instance replaces that placeholder.
            shiftModelBindingSource.DataSource = model;
        }

        #endregion


        #region Events
        private void okButton_Click(object sender, EventArgs e)
        {
            // Commits the current item's pending edit to the model before the dialog closes.
            shiftModelBindingSource.EndEdit();
            // Setting DialogResult on a modally shown form closes it.
            DialogResult = DialogResult.OK;
        }

        private void cancelButton_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }
        #endregion

        #region Override distractor
        protected override void Dispose(bool disposing)
        {
            // components owns the BindingSource, so disposing it releases the binding too.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        /// <summary>
        /// The cash field uses a numeric "f" mask that also serves as its display format, so the
        /// amount shows as a fixed-point number.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ShiftCloseDetailView));
            this.cancelButton = new DevExpress.XtraEditors.SimpleButton();
            this.dataLayoutControl = new DevExpress.XtraDataLayout.DataLayoutControl();
            this.okButton = new DevExpress.XtraEditors.SimpleButton();
            this.cashAmountTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.shiftCommentMemoEdit = new DevExpress.XtraEditors.MemoEdit();
            this.shiftModelBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.internalLayoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this.emptySpaceItem = new DevExpress.XtraLayout.EmptySpaceItem();
            this.buttonsLayoutGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this.cancelButtonLayoutItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.buttonsEmptySpaceItem = new DevExpress.XtraLayout.EmptySpaceItem();
            this.okButtonLayoutItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.shiftCommentLayoutItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.separator = new DevExpress.XtraLayout.SimpleSeparator();
            this.cashAmountLayoutItem = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.dataLayoutControl)).BeginInit();
            this.dataLayoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cashAmountTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.shiftCommentMemoEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.internalLayoutControlGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonsLayoutGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cancelButtonLayoutItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonsEmptySpaceItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.okButtonLayoutItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.shiftCommentLayoutItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.separator)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cashAmountLayoutItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.shiftModelBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // cancelButton
            // 
            this.cancelButton.Location = new System.Drawing.Point(298, 221);
            this.cancelButton.MaximumSize = new System.Drawing.Size(120, 0);
            this.cancelButton.MinimumSize = new System.Drawing.Size(120, 0);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(120, 24);
            this.cancelButton.StyleController = this.dataLayoutControl;
            this.cancelButton.TabIndex = 4;
            this.cancelButton.Text = "Отмена";
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // dataLayoutControl
            // 
            this.dataLayoutControl.Controls.Add(this.okButton);
            this.dataLayoutControl.Controls.Add(this.cancelButton);
            this.dataLayoutControl.Controls.Add(this.cashAmountTextEdit);
            this.dataLayoutControl.Controls.Add(this.shiftCommentMemoEdit);
            this.dataLayoutControl.DataSource = this.shiftModelBindingSource;
            this.dataLayoutControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataLayoutControl.Location = new System.Drawing.Point(0, 0);
            this.dataLayoutControl.Name = "dataLayoutControl1";
            this.dataLayoutControl.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(790, 26, 650, 400);
            this.dataLayoutControl.Root = this.internalLayoutControlGroup;
            this.dataLayoutControl.Size = new System.Drawing.Size(430, 257);
            this.dataLayoutControl.TabIndex = 5;
            this.dataLayoutControl.Text = "dataLayoutControl1";
            // 
            // okButton
            // 
            this.okButton.Location = new System.Drawing.Point(174, 221);
            this.okButton.MaximumSize = new System.Drawing.Size(120, 0);
            this.okButton.MinimumSize = new System.Drawing.Size(120, 0);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(120, 24);
            this.okButton.StyleController = this.dataLayoutControl;
            this.okButton.TabIndex = 8;
            this.okButton.Text = "OK";
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // cashAmountTextEdit
            // 
            this.cashAmountTextEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.shiftModelBindingSource, "EndAmountInCash", true));
            this.cashAmountTextEdit.EnterMoveNextControl = true;
            this.cashAmountTextEdit.Location = new System.Drawing.Point(154, 12);
            this.cashAmountTextEdit.Name = "cashAmountTextEdit";
            this.cashAmountTextEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.cashAmountTextEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.cashAmountTextEdit.Properties.Mask.EditMask = "f";
            this.cashAmountTextEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.cashAmountTextEdit.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.cashAmountTextEdit.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.NumericMaskManager));
            this.cashAmountTextEdit.Properties.MaskSettings.Set("mask", "f");
            this.cashAmountTextEdit.Size = new System.Drawing.Size(264, 26);
            this.cashAmountTextEdit.StyleController = this.dataLayoutControl;
            this.cashAmountTextEdit.TabIndex = 6;
            // 
            // shiftCommentMemoEdit
            // 
            this.shiftCommentMemoEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.shiftModelBindingSource, "Note", true));
            this.shiftCommentMemoEdit.EnterMoveNextControl = true;
            this.shiftCommentMemoEdit.Location = new System.Drawing.Point(12, 64);
            this.shiftCommentMemoEdit.Name = "shiftCommentMemoEdit";
            this.shiftCommentMemoEdit.Size = new System.Drawing.Size(406, 110);
            this.shiftCommentMemoEdit.StyleController = this.dataLayoutControl;
            this.shiftCommentMemoEdit.TabIndex = 7;
            // 
            // internalLayoutControlGroup
            // 
            this.internalLayoutControlGroup.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.internalLayoutControlGroup.GroupBordersVisible = false;
            this.internalLayoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.emptySpaceItem,
            this.buttonsLayoutGroup,
            this.shiftCommentLayoutItem,
            this.separator,
            this.cashAmountLayoutItem});
            this.internalLayoutControlGroup.Name = "Root";
            this.internalLayoutControlGroup.Size = new System.Drawing.Size(430, 257);
            this.internalLayoutControlGroup.TextVisible = false;
            // 
            // emptySpaceItem
            // 
            this.emptySpaceItem.AllowHotTrack = false;
            this.emptySpaceItem.Location = new System.Drawing.Point(0, 166);
            this.emptySpaceItem.Name = "EmptySpaceItem1";
            this.emptySpaceItem.Size = new System.Drawing.Size(410, 42);
            this.emptySpaceItem.TextSize = new System.Drawing.Size(0, 0);
            // 
            // buttonsLayoutGroup
            // 
            this.buttonsLayoutGroup.AllowDrawBackground = false;
            this.buttonsLayoutGroup.GroupBordersVisible = false;
            this.buttonsLayoutGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.cancelButtonLayoutItem,
            this.buttonsEmptySpaceItem,
            this.okButtonLayoutItem});
            this.buttonsLayoutGroup.Location = new System.Drawing.Point(0, 209);
            this.buttonsLayoutGroup.Name = "layoutControlGroup2";
            this.buttonsLayoutGroup.Size = new System.Drawing.Size(410, 28);
            // 
            // cancelButtonLayoutItem
            // 
            this.cancelButtonLayoutItem.Control = this.cancelButton;
            this.cancelButtonLayoutItem.Location = new System.Drawing.Point(286, 0);
            this.cancelButtonLayoutItem.Name = "ControlToLayoutItem2";
            this.cancelButtonLayoutItem.Size = new System.Drawing.Size(124, 28);
            this.cancelButtonLayoutItem.TextSize = new System.Drawing.Size(0, 0);
            this.cancelButtonLayoutItem.TextVisible = false;
            // 
            // buttonsEmptySpaceItem
            // 
            this.buttonsEmptySpaceItem.AllowHotTrack = false;
            this.buttonsEmptySpaceItem.Location = new System.Drawing.Point(0, 0);
            this.buttonsEmptySpaceItem.Name = "EmptySpaceItem2";
            this.buttonsEmptySpaceItem.Size = new System.Drawing.Size(162, 28);
            this.buttonsEmptySpaceItem.TextSize = new System.Drawing.Size(0, 0);
            // 
            // okButtonLayoutItem
            // 
            this.okButtonLayoutItem.Control = this.okButton;
            this.okButtonLayoutItem.Location = new System.Drawing.Point(162, 0);
            this.okButtonLayoutItem.Name = "ControlToLayoutItem3";
            this.okButtonLayoutItem.Size = new System.Drawing.Size(124, 28);
            this.okButtonLayoutItem.TextSize = new System.Drawing.Size(0, 0);
            this.okButtonLayoutItem.TextVisible = false;
            // 
            // shiftCommentLayoutItem
            // 
            this.shiftCommentLayoutItem.Control = this.shiftCommentMemoEdit;
            this.shiftCommentLayoutItem.Location = new System.Drawing.Point(0, 30);
            this.shiftCommentLayoutItem.Name = "ControlToLayoutItem4";
            this.shiftCommentLayoutItem.Size = new System.Drawing.Size(410, 136);
            this.shiftCommentLayoutItem.Text = "Текст смены";
            this.shiftCommentLayoutItem.TextLocation = DevExpress.Utils.Locations.Top;
            this.shiftCommentLayoutItem.TextSize = new System.Drawing.Size(130, 19);
            // 
            // separator
            // 
            this.separator.AllowHotTrack = false;
            this.separator.Location = new System.Drawing.Point(0, 208);
            this.separator.Name = "simpleSeparator1";
            this.separator.Size = new System.Drawing.Size(410, 1);
            // 
            // cashAmountLayoutItem
            // 
            this.cashAmountLayoutItem.Control = this.cashAmountTextEdit;
            this.cashAmountLayoutItem.Location = new System.Drawing.Point(0, 0);
            this.cashAmountLayoutItem.Name = "ControlToLayoutItem1";
            this.cashAmountLayoutItem.Size = new System.Drawing.Size(410, 30);
            this.cashAmountLayoutItem.Text = "Сумма наличных";
            this.cashAmountLayoutItem.TextSize = new System.Drawing.Size(130, 19);
            // 
            // shiftModelBindingSource
            // 
            this.shiftModelBindingSource.DataSource = typeof(ShiftModel);
            // 
            // ShiftCloseDetailView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 19F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(430, 257);
            this.Controls.Add(this.dataLayoutControl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.IconOptions.Icon = ((System.Drawing.Icon)(resources.GetObject("ShiftCloseDetailView.IconOptions.Icon")));
            this.Name = "ShiftCloseDetailView";
            this.Text = "Закрыть смену";
            ((System.ComponentModel.ISupportInitialize)(this.dataLayoutControl)).EndInit();
            this.dataLayoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cashAmountTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.shiftCommentMemoEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.internalLayoutControlGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonsLayoutGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cancelButtonLayoutItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonsEmptySpaceItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.okButtonLayoutItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.shiftCommentLayoutItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.separator)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cashAmountLayoutItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.shiftModelBindingSource)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
