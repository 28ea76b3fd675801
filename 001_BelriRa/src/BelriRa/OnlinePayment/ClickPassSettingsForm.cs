/*
 * Shows a dialog for editing a settings object held by a view model. Two chained binding sources
 * connect the controls to that settings object. The view model is created in the constructor and
 * filled when the form is first shown. The check box decides whether the settings group can be
 * edited. Save commits all pending edits, asks the view model to save, and closes the dialog with
 * OK. Any exception is shown to the user and the dialog stays open.
 */
#pragma warning disable
namespace BelriRa.OnlinePayment
{
    public class ClickPassSettingsForm : BaseForm
    {
        private ViewModel.ClickSettingViewModel viewModel;
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraDataLayout.DataLayoutControl dataLayoutControl;
        private DevExpress.XtraEditors.SimpleButton saveButton;
        private DevExpress.XtraEditors.TextEdit firstTextEdit;
        private DevExpress.XtraEditors.TextEdit secondTextEdit;
        private DevExpress.XtraEditors.TextEdit passwordTextEdit;
        private DevExpress.XtraLayout.LayoutControlGroup rootGroup;
        private DevExpress.XtraLayout.LayoutControlGroup mainGroup;
        private DevExpress.XtraLayout.LayoutControlItem firstTextItem;
        private DevExpress.XtraLayout.LayoutControlItem secondTextItem;
        private DevExpress.XtraLayout.LayoutControlItem passwordItem;
        private DevExpress.XtraLayout.LayoutControlItem saveButtonItem;
        private DevExpress.XtraLayout.SimpleSeparator separator;
        private DevExpress.XtraLayout.EmptySpaceItem buttonEmptySpace;
        private System.Windows.Forms.BindingSource viewModelBindingSource;
        /// <summary>
        /// Chained to viewModelBindingSource through a DataMember. The editors bind here, so they
        /// follow whatever object the view model exposes.
        /// </summary>
        private System.Windows.Forms.BindingSource settingsBindingSource;
        private DevExpress.XtraEditors.SpinEdit numberSpinEdit;
        private DevExpress.XtraLayout.LayoutControlItem numberItem;
        private DevExpress.XtraEditors.CheckEdit isActiveCheckEdit;
        private DevExpress.XtraLayout.LayoutControlItem isActiveItem;
        private DevExpress.XtraLayout.LayoutControlGroup settingsGroup;
        private DevExpress.XtraLayout.EmptySpaceItem bottomEmptySpace;

        public ClickPassSettingsForm()
        {
            SYtxI70AoHUwMjp0EmY.XXTQFb0IK8ljZ3tfyDs.VbjPR1azf956s();
            InitializeComponent();
            viewModel = new ViewModel.ClickSettingViewModel(this);
            // Replaces the design-time type with the live instance, so the chained settings source
            // resolves against this view model.
            viewModelBindingSource.DataSource = viewModel;
        }

        private void saveButton_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Both sources are ended so values still held in a focused editor reach the
                // settings object before Save reads it.
                viewModelBindingSource.EndEdit();
                settingsBindingSource.EndEdit();
                viewModel.Save();
                this.DialogResult = System.Windows.Forms.DialogResult.OK;
                this.Close();
            }
            catch (System.Exception ex)
            {
                // DialogResult stays unset on failure, so the user can correct input and retry.
                NordaRo.Helpers.Extensions.ShowError(ex);
            }
        }

        private void ClickPassSettingsForm_Shown(object sender, System.EventArgs e)
        {
            try
            {
                // Loading happens on Shown rather than in the constructor, so a load error is
                // reported while the form is visible.
                viewModel.Load();
                settingsGroup.Enabled = viewModel.Settings.IsActive;
            }
            catch (System.Exception ex)
            {
                NordaRo.Helpers.Extensions.ShowError(ex);
            }
        }

        private void isActiveCheckEdit_CheckedChanged(object sender, System.EventArgs e)
        {
            // Commits the new check state into Settings.IsActive first, so the line below reads
            // the current value.
            viewModelBindingSource.EndEdit();
            settingsBindingSource.EndEdit();
            settingsGroup.Enabled = viewModel.Settings.IsActive;
        }

        protected override void Dispose(bool disposing)
        {
            // components owns the binding sources created in InitializeComponent.
            if (disposing && components != null)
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
            components = new System.ComponentModel.Container();
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(ClickPassSettingsForm));
            dataLayoutControl = new DevExpress.XtraDataLayout.DataLayoutControl();
            numberSpinEdit = new DevExpress.XtraEditors.SpinEdit();
            settingsBindingSource = new System.Windows.Forms.BindingSource(components);
            viewModelBindingSource = new System.Windows.Forms.BindingSource(components);
            saveButton = new DevExpress.XtraEditors.SimpleButton();
            firstTextEdit = new DevExpress.XtraEditors.TextEdit();
            secondTextEdit = new DevExpress.XtraEditors.TextEdit();
            passwordTextEdit = new DevExpress.XtraEditors.TextEdit();
            isActiveCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            rootGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            mainGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            saveButtonItem = new DevExpress.XtraLayout.LayoutControlItem();
            separator = new DevExpress.XtraLayout.SimpleSeparator();
            buttonEmptySpace = new DevExpress.XtraLayout.EmptySpaceItem();
            isActiveItem = new DevExpress.XtraLayout.LayoutControlItem();
            settingsGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            firstTextItem = new DevExpress.XtraLayout.LayoutControlItem();
            secondTextItem = new DevExpress.XtraLayout.LayoutControlItem();
            numberItem = new DevExpress.XtraLayout.LayoutControlItem();
            passwordItem = new DevExpress.XtraLayout.LayoutControlItem();
            bottomEmptySpace = new DevExpress.XtraLayout.EmptySpaceItem();
            ((System.ComponentModel.ISupportInitialize)(dataLayoutControl)).BeginInit();
            dataLayoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(numberSpinEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(settingsBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(viewModelBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(firstTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(secondTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(passwordTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(isActiveCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(rootGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(mainGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(saveButtonItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(separator)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(buttonEmptySpace)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(isActiveItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(settingsGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(firstTextItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(secondTextItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(numberItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(passwordItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(bottomEmptySpace)).BeginInit();
            SuspendLayout();
            // 
            // dataLayoutControl
            // 
            dataLayoutControl.Controls.Add(numberSpinEdit);
            dataLayoutControl.Controls.Add(saveButton);
            dataLayoutControl.Controls.Add(firstTextEdit);
            dataLayoutControl.Controls.Add(secondTextEdit);
            dataLayoutControl.Controls.Add(passwordTextEdit);
            dataLayoutControl.Controls.Add(isActiveCheckEdit);

            dataLayoutControl.DataSource = settingsBindingSource;
            dataLayoutControl.Dock = System.Windows.Forms.DockStyle.Fill;
            dataLayoutControl.Location = new System.Drawing.Point(0, 0);
            dataLayoutControl.Name = PAMPSLBLgyTTDNc4uTc.pNmpSKBMMaWj2IKBTh6.GjBT6aGO3jj(54706);
            dataLayoutControl.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize =
                new System.Drawing.Rectangle(707, 131, 650, 400);
            dataLayoutControl.Root = rootGroup;
            dataLayoutControl.Size = new System.Drawing.Size(540, 233);
            dataLayoutControl.TabIndex = 0;
            dataLayoutControl.Text = PAMPSLBLgyTTDNc4uTc.pNmpSKBMMaWj2IKBTh6.GjBT6aGO3jj(54706);
            // 
            // numberSpinEdit
            // 
            numberSpinEdit.DataBindings.Add(new
                System.Windows.Forms.Binding(PAMPSLBLgyTTDNc4uTc.pNmpSKBMMaWj2IKBTh6.GjBT6aGO3jj(54806), settingsBindingSource,
                    PAMPSLBLgyTTDNc4uTc.pNmpSKBMMaWj2IKBTh6.GjBT6aGO3jj(151096), true));
            numberSpinEdit.EditValue = new decimal(new int[] {
                0, 0,
                0, 0
            });
            numberSpinEdit.Location = new System.Drawing.Point(163, 111);
            numberSpinEdit.Name = PAMPSLBLgyTTDNc4uTc.pNmpSKBMMaWj2IKBTh6.GjBT6aGO3jj(72258);
            numberSpinEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[]
            {
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines
                    .Combo)
            });
            numberSpinEdit.Size = new System.Drawing.Size(353, 26);
            numberSpinEdit.StyleController = dataLayoutControl;
            numberSpinEdit.TabIndex = 9;
            // 
            // settingsBindingSource
            // 
            settingsBindingSource.DataMember = PAMPSLBLgyTTDNc4uTc.pNmpSKBMMaWj2IKBTh6.GjBT6aGO3jj(54908);
            settingsBindingSource.DataSource = viewModelBindingSource;
            // 
            // viewModelBindingSource
            // 
            viewModelBindingSource.DataSource = typeof(ViewModel.ClickSettingViewModel);
            // 
            // saveButton
            // 
            saveButton.Location = new System.Drawing.Point(410, 197);
            saveButton.MaximumSize = new System.Drawing.Size(120, 0);
            saveButton.Name = PAMPSLBLgyTTDNc4uTc.pNmpSKBMMaWj2IKBTh6.GjBT6aGO3jj(54776);
            saveButton.Size = new System.Drawing.Size(118, 24);
            saveButton.StyleController = dataLayoutControl;
            saveButton.TabIndex = 8;
            saveButton.Text = PAMPSLBLgyTTDNc4uTc.pNmpSKBMMaWj2IKBTh6.GjBT6aGO3jj(49438);
            saveButton.Click += saveButton_Click;
            // 
            // firstTextEdit
            // 
            firstTextEdit.DataBindings.Add(new
                System.Windows.Forms.Binding(PAMPSLBLgyTTDNc4uTc.pNmpSKBMMaWj2IKBTh6.GjBT6aGO3jj(54806), settingsBindingSource,
                    PAMPSLBLgyTTDNc4uTc.pNmpSKBMMaWj2IKBTh6.GjBT6aGO3jj(151120), true));
            firstTextEdit.Location = new System.Drawing.Point(163, 51);
            firstTextEdit.Name = PAMPSLBLgyTTDNc4uTc.pNmpSKBMMaWj2IKBTh6.GjBT6aGO3jj(151146);
            firstTextEdit.Size = new System.Drawing.Size(353, 26);
            firstTextEdit.StyleController = dataLayoutControl;
            firstTextEdit.TabIndex = 4;
            // 
            // secondTextEdit
            // 
            secondTextEdit.DataBindings.Add(new
                System.Windows.Forms.Binding(PAMPSLBLgyTTDNc4uTc.pNmpSKBMMaWj2IKBTh6.GjBT6aGO3jj(54806), settingsBindingSource,
                    PAMPSLBLgyTTDNc4uTc.pNmpSKBMMaWj2IKBTh6.GjBT6aGO3jj(151188), true));
            secondTextEdit.Location = new System.Drawing.Point(163, 81);
            secondTextEdit.Name = PAMPSLBLgyTTDNc4uTc.pNmpSKBMMaWj2IKBTh6.GjBT6aGO3jj(151224);
            secondTextEdit.Size = new System.Drawing.Size(353, 26);
            secondTextEdit.StyleController = dataLayoutControl;
            secondTextEdit.TabIndex = 6;
            // 
            // passwordTextEdit
            // 
            passwordTextEdit.DataBindings.Add(new
                System.Windows.Forms.Binding(PAMPSLBLgyTTDNc4uTc.pNmpSKBMMaWj2IKBTh6.GjBT6aGO3jj(54806), settingsBindingSource,
                    PAMPSLBLgyTTDNc4uTc.pNmpSKBMMaWj2IKBTh6.GjBT6aGO3jj(151276), true));
            passwordTextEdit.Location = new System.Drawing.Point(163, 141);
            passwordTextEdit.Name = PAMPSLBLgyTTDNc4uTc.pNmpSKBMMaWj2IKBTh6.GjBT6aGO3jj(151300);
            passwordTextEdit.Properties.PasswordChar = '*';
            passwordTextEdit.Size = new System.Drawing.Size(353, 26);
            passwordTextEdit.StyleController = dataLayoutControl;
            passwordTextEdit.TabIndex = 7;
            // 
            // isActiveCheckEdit
            // 
            isActiveCheckEdit.DataBindings.Add(new
                System.Windows.Forms.Binding(PAMPSLBLgyTTDNc4uTc.pNmpSKBMMaWj2IKBTh6.GjBT6aGO3jj(54806), settingsBindingSource,
                    PAMPSLBLgyTTDNc4uTc.pNmpSKBMMaWj2IKBTh6.GjBT6aGO3jj(151340), true));
            isActiveCheckEdit.Location = new System.Drawing.Point(12, 12);
            isActiveCheckEdit.Name = PAMPSLBLgyTTDNc4uTc.pNmpSKBMMaWj2IKBTh6.GjBT6aGO3jj(151360);
            isActiveCheckEdit.Properties.Caption = PAMPSLBLgyTTDNc4uTc.pNmpSKBMMaWj2IKBTh6.GjBT6aGO3jj(54890);
            isActiveCheckEdit.Properties.GlyphAlignment = DevExpress.Utils.HorzAlignment.Default;
            isActiveCheckEdit.Size = new System.Drawing.Size(516, 23);
            isActiveCheckEdit.StyleController = dataLayoutControl;
            isActiveCheckEdit.TabIndex = 10;
            isActiveCheckEdit.CheckedChanged += isActiveCheckEdit_CheckedChanged;
            // 
            // rootGroup
            // 
            rootGroup.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            rootGroup.GroupBordersVisible = false;
            rootGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { mainGroup });
            rootGroup.Name = PAMPSLBLgyTTDNc4uTc.pNmpSKBMMaWj2IKBTh6.GjBT6aGO3jj(49460);
            rootGroup.Size = new System.Drawing.Size(540, 233);
            rootGroup.TextVisible = false;
            // 
            // mainGroup
            // 
            mainGroup.AllowDrawBackground = false;
            mainGroup.GroupBordersVisible = false;
            mainGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[]
            {
                saveButtonItem, separator, buttonEmptySpace, isActiveItem,
                settingsGroup, bottomEmptySpace
            });
            mainGroup.Location = new System.Drawing.Point(0, 0);
            mainGroup.Name = PAMPSLBLgyTTDNc4uTc.pNmpSKBMMaWj2IKBTh6.GjBT6aGO3jj(55392);
            mainGroup.Size = new System.Drawing.Size(520, 213);
            // 
            // saveButtonItem
            // 
            saveButtonItem.Control = saveButton;
            saveButtonItem.Location = new System.Drawing.Point(398, 185);
            saveButtonItem.Name = PAMPSLBLgyTTDNc4uTc.pNmpSKBMMaWj2IKBTh6.GjBT6aGO3jj(49472);
            saveButtonItem.Size = new System.Drawing.Size(122, 28);
            saveButtonItem.TextSize = new System.Drawing.Size(0, 0);
            saveButtonItem.TextVisible = false;
            // 
            // separator
            // 
            separator.AllowHotTrack = false;
            separator.Location = new System.Drawing.Point(0, 171);
            separator.Name = PAMPSLBLgyTTDNc4uTc.pNmpSKBMMaWj2IKBTh6.GjBT6aGO3jj(49586);
            separator.Size = new System.Drawing.Size(520, 1);
            // 
            // buttonEmptySpace
            // 
            buttonEmptySpace.AllowHotTrack = false;
            buttonEmptySpace.Location = new System.Drawing.Point(0, 185);
            buttonEmptySpace.Name = PAMPSLBLgyTTDNc4uTc.pNmpSKBMMaWj2IKBTh6.GjBT6aGO3jj(49552);
            buttonEmptySpace.Size = new System.Drawing.Size(398, 28);
            buttonEmptySpace.TextSize = new System.Drawing.Size(0, 0);
            // 
            // isActiveItem
            // 
            isActiveItem.Control = isActiveCheckEdit;
            isActiveItem.Location = new System.Drawing.Point(0, 0);
            isActiveItem.Name = PAMPSLBLgyTTDNc4uTc.pNmpSKBMMaWj2IKBTh6.GjBT6aGO3jj(151398);
            isActiveItem.Size = new System.Drawing.Size(520, 27);
            isActiveItem.Text = PAMPSLBLgyTTDNc4uTc.pNmpSKBMMaWj2IKBTh6.GjBT6aGO3jj(94786);
            isActiveItem.TextSize = new System.Drawing.Size(0, 0);
            isActiveItem.TextVisible = false;
            // 
            // settingsGroup
            // 
            settingsGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[]
            {
                firstTextItem, secondTextItem, numberItem, passwordItem
            });
            settingsGroup.Location = new System.Drawing.Point(0, 27);
            settingsGroup.Name = PAMPSLBLgyTTDNc4uTc.pNmpSKBMMaWj2IKBTh6.GjBT6aGO3jj(55488);
            settingsGroup.Size = new System.Drawing.Size(520, 144);
            settingsGroup.TextVisible = false;
            // 
            // firstTextItem
            // 
            firstTextItem.Control = firstTextEdit;
            firstTextItem.Location = new System.Drawing.Point(0, 0);
            firstTextItem.Name = PAMPSLBLgyTTDNc4uTc.pNmpSKBMMaWj2IKBTh6.GjBT6aGO3jj(151432);
            firstTextItem.Size = new System.Drawing.Size(496, 30);
            firstTextItem.Text = PAMPSLBLgyTTDNc4uTc.pNmpSKBMMaWj2IKBTh6.GjBT6aGO3jj(151120);
            firstTextItem.TextSize = new System.Drawing.Size(127, 19);
            // 
            // secondTextItem
            // 
            secondTextItem.Control = secondTextEdit;
            secondTextItem.Location = new System.Drawing.Point(0, 30);
            secondTextItem.Name = PAMPSLBLgyTTDNc4uTc.pNmpSKBMMaWj2IKBTh6.GjBT6aGO3jj(151472);
            secondTextItem.Size = new System.Drawing.Size(496, 30);
            secondTextItem.Text = PAMPSLBLgyTTDNc4uTc.pNmpSKBMMaWj2IKBTh6.GjBT6aGO3jj(151188);
            secondTextItem.TextSize = new System.Drawing.Size(127, 19);
            // 
            // numberItem
            // 
            numberItem.Control = numberSpinEdit;
            numberItem.Location = new System.Drawing.Point(0, 60);
            numberItem.Name = PAMPSLBLgyTTDNc4uTc.pNmpSKBMMaWj2IKBTh6.GjBT6aGO3jj(49512);
            numberItem.Size = new System.Drawing.Size(496, 30);
            numberItem.Text = PAMPSLBLgyTTDNc4uTc.pNmpSKBMMaWj2IKBTh6.GjBT6aGO3jj(151096);
            numberItem.TextSize = new System.Drawing.Size(127, 19);
            // 
            // passwordItem
            // 
            passwordItem.Control = passwordTextEdit;
            passwordItem.Location = new System.Drawing.Point(0, 90);
            passwordItem.Name = PAMPSLBLgyTTDNc4uTc.pNmpSKBMMaWj2IKBTh6.GjBT6aGO3jj(151522);
            passwordItem.Size = new System.Drawing.Size(496, 30);
            passwordItem.Text = PAMPSLBLgyTTDNc4uTc.pNmpSKBMMaWj2IKBTh6.GjBT6aGO3jj(151276);
            passwordItem.TextSize = new System.Drawing.Size(127, 19);
            // 
            // bottomEmptySpace
            // 
            bottomEmptySpace.AllowHotTrack = false;
            bottomEmptySpace.Location = new System.Drawing.Point(0, 172);
            bottomEmptySpace.Name = PAMPSLBLgyTTDNc4uTc.pNmpSKBMMaWj2IKBTh6.GjBT6aGO3jj(50638);
            bottomEmptySpace.Size = new System.Drawing.Size(520, 13);
            bottomEmptySpace.TextSize = new System.Drawing.Size(0, 0);
            // 
            // ClickPassSettingsForm
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(9F, 19F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(540, 233);
            Controls.Add(dataLayoutControl);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            IconOptions.Icon = ((System.Drawing.Icon)(resources.GetObject(PAMPSLBLgyTTDNc4uTc.pNmpSKBMMaWj2IKBTh6
                .GjBT6aGO3jj(151560))));
            Margin = new System.Windows.Forms.Padding(6);
            Name = PAMPSLBLgyTTDNc4uTc.pNmpSKBMMaWj2IKBTh6.GjBT6aGO3jj(151640);
            Text = PAMPSLBLgyTTDNc4uTc.pNmpSKBMMaWj2IKBTh6.GjBT6aGO3jj(151686);
            Shown += ClickPassSettingsForm_Shown;
            ((System.ComponentModel.ISupportInitialize)(dataLayoutControl)).EndInit();
            dataLayoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(numberSpinEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(settingsBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(viewModelBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(firstTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(secondTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(passwordTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(isActiveCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(rootGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(mainGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(saveButtonItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(separator)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(buttonEmptySpace)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(isActiveItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(settingsGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(firstTextItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(secondTextItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(numberItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(passwordItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(bottomEmptySpace)).EndInit();
            ResumeLayout(false);
        }

        #endregion
    }
}

#pragma warning restore
