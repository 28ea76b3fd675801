/*
 * Lets the user pick a font name and size, writes each change into the shared
 * Managers.AppSkinManager.Model, and at once makes that font the DevExpress default. The
 * constructor fills the two editors from the model and only then subscribes to their change
 * events, so opening the form applies nothing. Both change handlers go through ApplyFont. Save
 * persists the model and closes with OK. Reset puts the fixed defaults back into the editors,
 * which in turn runs ApplyFont.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using NordaRo.Helpers;

namespace BelriRa.Views.Settings
{
    public  class FontSizeForm : BaseForm
    {
        private IContainer components;
        private FontEdit tbFontNamee;
        private DevExpress.XtraLayout.LayoutControl layoutControl;
        private DevExpress.XtraLayout.LayoutControlGroup layoutRoot;
        private DevExpress.XtraLayout.LayoutControlItem layoutFontName;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceTop;
        private SpinEdit tbFontSizee;
        private DevExpress.XtraLayout.LayoutControlItem layoutFontSize;
        private SimpleButton btnReset;
        private DevExpress.XtraLayout.LayoutControlItem layoutSave;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceButtons;
        private SimpleButton btnSave;
        private DevExpress.XtraLayout.LayoutControlItem layoutReset;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public FontSizeForm()
        {
            InitializeComponent();

            // A stored size of 0 counts as unset and falls back to 12, which is inside the spin
            // editor's 9 to 18 range.
            if (Managers.AppSkinManager.Model.FontSize != 0.0)
                tbFontSizee.EditValue = Managers.AppSkinManager.Model.FontSize;
            else
                tbFontSizee.EditValue = 12;

            // A null or empty name counts as unset and uses the same fixed default name that Reset
            // uses.
            if (!string.IsNullOrEmpty(Managers.AppSkinManager.Model.FontName))
                tbFontNamee.EditValue = Managers.AppSkinManager.Model.FontName;
            else
                tbFontNamee.EditValue = "ÃȑẎȗ̳̩̠MCỞͲ̍ȻìẸẆ͎ͲẒAỂ̍̓ÂHXͲͺ̯ậỪÝý";

            // Subscribing after the initial assignments keeps them from running ApplyFont.
            tbFontNamee.EditValueChanged += OnTbFontNameeEditValueChanged;
            tbFontSizee.EditValueChanged += OnTbFontSizeeEditValueChanged;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnTbFontSizeeEditValueChanged(object sender, EventArgs e)
        {
            ApplyFont();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnTbFontNameeEditValueChanged(object sender, EventArgs e)
        {
            ApplyFont();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnBtnSaveClick(object sender, EventArgs e)
        {
            try
            {
                // By now the model already holds the applied edits. A failed save shows the error
                // and leaves the dialog open without OK.
                Managers.AppSkinManager.Save();
                this.DialogResult = DialogResult.OK;
            }
            catch (Exception exc)
            {
                exc.ShowError();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnBtnResetClick(object sender, EventArgs e)
        {
            try
            {
                // Changing the editor values raises EditValueChanged, so ApplyFont applies the
                // defaults without a separate call.
                tbFontSizee.EditValue = 12;
                tbFontNamee.EditValue = "ÃȑẎȗ̳̩̠MCỞͲ̍ȻìẸẆ͎ͲẒAỂ̍̓ÂHXͲͺ̯ậỪÝý";
            }
            catch(Exception exc)
            {
                exc.ShowError();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ApplyFont()
        {
            // A null editor value leaves that model field unchanged, so the Font below is built
            // from the last stored name or size.
            if (tbFontNamee.EditValue != null)
                Managers.AppSkinManager.Model.FontName = tbFontNamee.EditValue.ToString();
            
            if (tbFontSizee.EditValue != null)
                Managers.AppSkinManager.Model.FontSize = Convert.ToSingle(tbFontSizee.EditValue);

            // Both global defaults are built from the model rather than the editors, so a skipped
            // null field keeps its earlier value.
            DevExpress.XtraEditors.WindowsFormsSettings.DefaultFont = new Font(Managers.AppSkinManager.Model.FontName, Managers.AppSkinManager.Model.FontSize);
            DevExpress.Utils.AppearanceObject.DefaultFont = new Font(Managers.AppSkinManager.Model.FontName, Managers.AppSkinManager.Model.FontSize);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();

            base.Dispose(disposing);
        }

        /// <summary>
        /// The size editor starts at 9, is limited to 9 to 18, and steps by 0.5, since the decimal
        /// {5,0,0,65536} has scale 1. The Reset and Save buttons are wired to their click handlers
        /// here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InitializeComponent()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(FontSizeForm));
            tbFontNamee = new DevExpress.XtraEditors.FontEdit();
            layoutControl = new DevExpress.XtraLayout.LayoutControl();
            btnReset = new DevExpress.XtraEditors.SimpleButton();
            btnSave = new DevExpress.XtraEditors.SimpleButton();
            tbFontSizee = new DevExpress.XtraEditors.SpinEdit();
            layoutRoot = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutFontName = new DevExpress.XtraLayout.LayoutControlItem();
            emptySpaceTop = new DevExpress.XtraLayout.EmptySpaceItem();
            layoutFontSize = new DevExpress.XtraLayout.LayoutControlItem();
            layoutSave = new DevExpress.XtraLayout.LayoutControlItem();
            emptySpaceButtons = new DevExpress.XtraLayout.EmptySpaceItem();
            layoutReset = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(tbFontNamee.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControl)).BeginInit();
            layoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(tbFontSizee.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutRoot)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutFontName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(emptySpaceTop)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutFontSize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutSave)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(emptySpaceButtons)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutReset)).BeginInit();
            this.SuspendLayout();
            // 
            // tbFontNamee
            // 
            tbFontNamee.Location = new System.Drawing.Point(12, 34);
            tbFontNamee.Margin = new System.Windows.Forms.Padding(4);
            tbFontNamee.Name = "ÔÖăĭ̪̬ ÇǓÛț̟̬ά";
            tbFontNamee.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            tbFontNamee.Size = new System.Drawing.Size(321, 26);
            tbFontNamee.StyleController = layoutControl;
            tbFontNamee.TabIndex = 0;
            // 
            // layoutControl
            // 
            layoutControl.Controls.Add(btnReset);
            layoutControl.Controls.Add(btnSave);
            layoutControl.Controls.Add(tbFontSizee);
            layoutControl.Controls.Add(tbFontNamee);
            layoutControl.Dock = System.Windows.Forms.DockStyle.Fill;
            layoutControl.Location = new System.Drawing.Point(0, 0);
            layoutControl.Margin = new System.Windows.Forms.Padding(4);
            layoutControl.Name = "ºÆŏĖ̹̿ƠŢǢëïЍÙďώ";
            layoutControl.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(855, 53, 650, 400);
            layoutControl.Root = layoutRoot;
            layoutControl.Size = new System.Drawing.Size(496, 281);
            layoutControl.TabIndex = 1;
            layoutControl.Text = "ºÆŏĖ̹̿ƠŢǢëïЍÙďώ";
            // 
            // btnReset
            // 
            btnReset.Location = new System.Drawing.Point(12, 245);
            btnReset.Name = "ÀÜÂÓĎ̜ʶŰÊƦƨƽ";
            btnReset.Size = new System.Drawing.Size(207, 24);
            btnReset.StyleController = layoutControl;
            btnReset.TabIndex = 6;
            btnReset.Text = "˭˝ˤ˽˯˻˸";
            btnReset.Click += OnBtnResetClick;
            // 
            // btnSave
            // 
            btnSave.Location = new System.Drawing.Point(382, 245);
            btnSave.Name = "ɟɖɔɟ͔̗͈ͦȸɪɪɼɾʢ͏β";
            btnSave.Size = new System.Drawing.Size(102, 24);
            btnSave.StyleController = layoutControl;
            btnSave.TabIndex = 5;
            btnSave.Text = "ŝţŞũ̧̜̺ʺ̥ɶňƩ";
            btnSave.Click += OnBtnSaveClick;
            // 
            // tbFontSizee
            // 
            tbFontSizee.EditValue = new decimal(new int[] { 9, 0, 0, 0 });
            tbFontSizee.Location = new System.Drawing.Point(337, 34);
            tbFontSizee.Name = "ÔÖăӑԅ͌ͤȖȦȥ";
            tbFontSizee.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            tbFontSizee.Properties.Increment = new decimal(new int[] { 5, 0, 0, 65536 });
            tbFontSizee.Properties.MaxValue = new decimal(new int[] { 18, 0, 0, 0 });
            tbFontSizee.Properties.MinValue = new decimal(new int[] { 9, 0, 0, 0 });
            tbFontSizee.Size = new System.Drawing.Size(147, 26);
            tbFontSizee.StyleController = layoutControl;
            tbFontSizee.TabIndex = 4;
            // 
            // layoutRoot
            // 
            layoutRoot.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            layoutRoot.GroupBordersVisible = false;
            layoutRoot.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutFontName, emptySpaceTop, layoutFontSize, layoutSave, emptySpaceButtons, layoutReset });
            layoutRoot.Name = "ÍÏąĕ̬̲ ÙǛÝțΟό";
            layoutRoot.Size = new System.Drawing.Size(496, 281);
            layoutRoot.TextVisible = false;
            // 
            // layoutFontName
            // 
            layoutFontName.Control = tbFontNamee;
            layoutFontName.Location = new System.Drawing.Point(0, 0);
            layoutFontName.Name = "ÍÏąĕ̬̲ ÙǛÝțιύ";
            layoutFontName.Size = new System.Drawing.Size(325, 52);
            layoutFontName.Text = "ºԀԈԒԂԚԀԈԒԂԆԌԒԂԎԚ͌έͤʸɊ̳̠ʹ̔ɫ̙̰͌ͤƔḙ̭̤̹̌";
            layoutFontName.TextLocation = DevExpress.Utils.Locations.Left;
            layoutFontName.TextSize = new System.Drawing.Size(123, 19);
            // 
            // emptySpaceTop
            // 
            emptySpaceTop.AllowHotTrack = false;
            emptySpaceTop.Location = new System.Drawing.Point(0, 52);
            emptySpaceTop.Name = "ÊÌĈĎ̦̾ˡŻÅūźƚ";
            emptySpaceTop.Size = new System.Drawing.Size(476, 181);
            emptySpaceTop.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutFontSize
            // 
            layoutFontSize.Control = tbFontSizee;
            layoutFontSize.Location = new System.Drawing.Point(325, 0);
            layoutFontSize.Name = "ÚÔăĭ̪̬ ÑǗÙȗȑ";
            layoutFontSize.Size = new System.Drawing.Size(151, 52);
            layoutFontSize.Text = "ºԆԈԂԜԊԈԒԂԚԌԉԆԘΈΊѶƖ̍Ȃ̙̫̪̠͋ʊ͢˽";
            layoutFontSize.TextLocation = DevExpress.Utils.Locations.Left;
            layoutFontSize.TextSize = new System.Drawing.Size(123, 19);
            // 
            // layoutSave
            // 
            layoutSave.Control = btnSave;
            layoutSave.Location = new System.Drawing.Point(370, 233);
            layoutSave.Name = "ÜÒĂĝ̴̻̺̳̩ͤ͘Ώž";
            layoutSave.Size = new System.Drawing.Size(106, 28);
            layoutSave.TextSize = new System.Drawing.Size(0, 0);
            layoutSave.TextVisible = false;
            // 
            // emptySpaceButtons
            // 
            emptySpaceButtons.AllowHotTrack = false;
            emptySpaceButtons.Location = new System.Drawing.Point(211, 233);
            emptySpaceButtons.Name = "ÜÒĂĝ̴̻̺̳̩ͤ͘Ώž";
            emptySpaceButtons.Size = new System.Drawing.Size(159, 28);
            emptySpaceButtons.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutReset
            // 
            layoutReset.Control = btnReset;
            layoutReset.Location = new System.Drawing.Point(0, 233);
            layoutReset.Name = "ÈÊĴľ̘̯Ù¿Ýýē";
            layoutReset.Size = new System.Drawing.Size(211, 28);
            layoutReset.TextSize = new System.Drawing.Size(0, 0);
            layoutReset.TextVisible = false;
            // 
            // FontSizeForm
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(9F, 19F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(496, 281);
            Controls.Add(layoutControl);
            IconOptions.Icon = (Icon)resources.GetObject("ÔăĭîĆ");
            Margin = new System.Windows.Forms.Padding(4);
            Name = "͖˘ˤ˫˹˥̃ ˽ˡ˴ˈ˟˥˽˼ˡ ˖˗˧ˬ˽˙ɟ̟̪ʭ˵˞˗˚˟˯ˈȋʹ˞˸˨˫˼˽́ʯƙ̥̩̻̻";
            this.Text = "ºԀԈԒԂԚԀԈԒԂԆԌԒԂԎԚ͌έͤʸɊ̳̠ʹ̔ɫ̙̰͌ͤƔḙ̭̤̹̌";
            ((System.ComponentModel.ISupportInitialize)(tbFontNamee.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControl)).EndInit();
            layoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(tbFontSizee.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutRoot)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutFontName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(emptySpaceTop)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutFontSize)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutSave)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(emptySpaceButtons)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutReset)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
