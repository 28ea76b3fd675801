using DevExpress.Utils;
using DevExpress.XtraEditors;

namespace BelriRa.OnlinePayment
{
    partial class PaymeGoSettingsForm
    {
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraDataLayout.DataLayoutControl DataLayoutControl;
        private DevExpress.XtraEditors.SimpleButton btnSave;
        private DevExpress.XtraEditors.TextEdit TokenTextEdit;
        private DevExpress.XtraEditors.TextEdit Account_KeyTextEdit;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraLayout.LayoutControlGroup LayoutGroup;
        private DevExpress.XtraLayout.LayoutControlItem btnSaveLayoutItem;
        private DevExpress.XtraLayout.LayoutControlItem TokenLayoutItem;
        private DevExpress.XtraLayout.LayoutControlItem Account_KeyLayoutItem;
        private DevExpress.XtraLayout.SimpleSeparator separatorItem;
        private DevExpress.XtraLayout.EmptySpaceItem LeftEmptyItem18;
        private System.Windows.Forms.BindingSource SettingsBindingSource;
        private System.Windows.Forms.BindingSource VM_prices_settingsSubNkmTerminalBindingSource;
        private CheckEdit IsActiveCheckEdit;
        private DevExpress.XtraLayout.LayoutControlItem IsActiveLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlGroup HiddenLayout;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem3;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PaymeGoSettingsForm));
            this.DataLayoutControl = new DevExpress.XtraDataLayout.DataLayoutControl();
            this.btnSave = new DevExpress.XtraEditors.SimpleButton();
            this.TokenTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.VM_prices_settingsSubNkmTerminalBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.SettingsBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.Account_KeyTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.IsActiveCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.LayoutGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this.btnSaveLayoutItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.separatorItem = new DevExpress.XtraLayout.SimpleSeparator();
            this.LeftEmptyItem18 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.IsActiveLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.HiddenLayout = new DevExpress.XtraLayout.LayoutControlGroup();
            this.TokenLayoutItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.Account_KeyLayoutItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem3 = new DevExpress.XtraLayout.EmptySpaceItem();
            ((System.ComponentModel.ISupportInitialize)(this.DataLayoutControl)).BeginInit();
            this.DataLayoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TokenTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.VM_prices_settingsSubNkmTerminalBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SettingsBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Account_KeyTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.IsActiveCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LayoutGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnSaveLayoutItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.separatorItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LeftEmptyItem18)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.IsActiveLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.HiddenLayout)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TokenLayoutItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Account_KeyLayoutItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).BeginInit();
            this.SuspendLayout();
            // 
            // DataLayoutControl
            // 
            this.DataLayoutControl.Controls.Add(this.btnSave);
            this.DataLayoutControl.Controls.Add(this.TokenTextEdit);
            this.DataLayoutControl.Controls.Add(this.Account_KeyTextEdit);
            this.DataLayoutControl.Controls.Add(this.IsActiveCheckEdit);
            this.DataLayoutControl.DataSource = this.VM_prices_settingsSubNkmTerminalBindingSource;
            this.DataLayoutControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DataLayoutControl.Location = new System.Drawing.Point(0, 0);
            this.DataLayoutControl.Name = "DataLayoutControl";
            this.DataLayoutControl.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(707, 131, 650, 400);
            this.DataLayoutControl.Root = this.Root;
            this.DataLayoutControl.Size = new System.Drawing.Size(540, 178);
            this.DataLayoutControl.TabIndex = 0;
            this.DataLayoutControl.Text = "DataLayoutControl";
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(408, 142);
            this.btnSave.MaximumSize = new System.Drawing.Size(120, 0);
            this.btnSave.MinimumSize = new System.Drawing.Size(120, 0);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(120, 24);
            this.btnSave.StyleController = this.DataLayoutControl;
            this.btnSave.TabIndex = 8;
            this.btnSave.Text = "Сохранить";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // TokenTextEdit
            // 
            this.TokenTextEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.VM_prices_settingsSubNkmTerminalBindingSource, "Token", true));
            this.TokenTextEdit.Location = new System.Drawing.Point(124, 51);
            this.TokenTextEdit.Name = "TokenTextEdit";
            this.TokenTextEdit.Size = new System.Drawing.Size(392, 26);
            this.TokenTextEdit.StyleController = this.DataLayoutControl;
            this.TokenTextEdit.TabIndex = 4;
            // 
            // VM_prices_settingsSubNkmTerminalBindingSource
            // 
            this.VM_prices_settingsSubNkmTerminalBindingSource.DataMember = "Settings";
            this.VM_prices_settingsSubNkmTerminalBindingSource.DataSource = this.SettingsBindingSource;
            // 
            // SettingsBindingSource
            // 
            this.SettingsBindingSource.DataSource = typeof(PaymeGo.PaymeGoSettingsViewModel);
            // 
            // Account_KeyTextEdit
            // 
            this.Account_KeyTextEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.VM_prices_settingsSubNkmTerminalBindingSource, "Account_Key", true));
            this.Account_KeyTextEdit.Location = new System.Drawing.Point(124, 81);
            this.Account_KeyTextEdit.Name = "Account_KeyTextEdit";
            this.Account_KeyTextEdit.Properties.PasswordChar = '*';
            this.Account_KeyTextEdit.Size = new System.Drawing.Size(392, 26);
            this.Account_KeyTextEdit.StyleController = this.DataLayoutControl;
            this.Account_KeyTextEdit.TabIndex = 7;
            // 
            // IsActiveCheckEdit
            // 
            this.IsActiveCheckEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.VM_prices_settingsSubNkmTerminalBindingSource, "IsActive", true));
            this.IsActiveCheckEdit.Location = new System.Drawing.Point(12, 12);
            this.IsActiveCheckEdit.Name = "IsActiveCheckEdit";
            this.IsActiveCheckEdit.Properties.Caption = "Использовать PaymeGo";
            this.IsActiveCheckEdit.Properties.GlyphAlignment = DevExpress.Utils.HorzAlignment.Default;
            this.IsActiveCheckEdit.Size = new System.Drawing.Size(516, 23);
            this.IsActiveCheckEdit.StyleController = this.DataLayoutControl;
            this.IsActiveCheckEdit.TabIndex = 10;
            this.IsActiveCheckEdit.CheckedChanged += new System.EventHandler(this.IsActive_CheckedChanged);
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.LayoutGroup});
            this.Root.Name = "Root";
            this.Root.Size = new System.Drawing.Size(540, 178);
            this.Root.TextVisible = false;
            // 
            // LayoutGroup
            // 
            this.LayoutGroup.AllowDrawBackground = false;
            this.LayoutGroup.GroupBordersVisible = false;
            this.LayoutGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.btnSaveLayoutItem,
            this.separatorItem,
            this.LeftEmptyItem18,
            this.IsActiveLayoutControlItem,
            this.HiddenLayout,
            this.emptySpaceItem3});
            this.LayoutGroup.Location = new System.Drawing.Point(0, 0);
            this.LayoutGroup.Name = "LayoutGroup";
            this.LayoutGroup.Size = new System.Drawing.Size(520, 158);
            // 
            // btnSaveLayoutItem
            // 
            this.btnSaveLayoutItem.Control = this.btnSave;
            this.btnSaveLayoutItem.Location = new System.Drawing.Point(396, 130);
            this.btnSaveLayoutItem.Name = "btnSaveLayoutItem";
            this.btnSaveLayoutItem.Size = new System.Drawing.Size(124, 28);
            this.btnSaveLayoutItem.TextSize = new System.Drawing.Size(0, 0);
            this.btnSaveLayoutItem.TextVisible = false;
            // 
            // separatorItem
            // 
            this.separatorItem.AllowHotTrack = false;
            this.separatorItem.Location = new System.Drawing.Point(0, 111);
            this.separatorItem.Name = "separatorItem";
            this.separatorItem.Size = new System.Drawing.Size(520, 1);
            // 
            // LeftEmptyItem18
            // 
            this.LeftEmptyItem18.AllowHotTrack = false;
            this.LeftEmptyItem18.Location = new System.Drawing.Point(0, 130);
            this.LeftEmptyItem18.Name = "LeftEmptyItem18";
            this.LeftEmptyItem18.Size = new System.Drawing.Size(396, 28);
            this.LeftEmptyItem18.TextSize = new System.Drawing.Size(0, 0);
            // 
            // IsActiveLayoutControlItem
            // 
            this.IsActiveLayoutControlItem.Control = this.IsActiveCheckEdit;
            this.IsActiveLayoutControlItem.Location = new System.Drawing.Point(0, 0);
            this.IsActiveLayoutControlItem.Name = "IsActiveLayoutControlItem";
            this.IsActiveLayoutControlItem.Size = new System.Drawing.Size(520, 27);
            this.IsActiveLayoutControlItem.Text = "IsActiveLayoutControlItem";
            this.IsActiveLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this.IsActiveLayoutControlItem.TextVisible = false;
            // 
            // HiddenLayout
            // 
            this.HiddenLayout.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.TokenLayoutItem,
            this.Account_KeyLayoutItem});
            this.HiddenLayout.Location = new System.Drawing.Point(0, 27);
            this.HiddenLayout.Name = "HiddenLayout";
            this.HiddenLayout.Size = new System.Drawing.Size(520, 84);
            this.HiddenLayout.TextVisible = false;
            // 
            // TokenLayoutItem
            // 
            this.TokenLayoutItem.Control = this.TokenTextEdit;
            this.TokenLayoutItem.Location = new System.Drawing.Point(0, 0);
            this.TokenLayoutItem.Name = "TokenLayoutItem";
            this.TokenLayoutItem.Size = new System.Drawing.Size(496, 30);
            this.TokenLayoutItem.Text = "Token";
            this.TokenLayoutItem.TextSize = new System.Drawing.Size(88, 19);
            // 
            // Account_KeyLayoutItem
            // 
            this.Account_KeyLayoutItem.Control = this.Account_KeyTextEdit;
            this.Account_KeyLayoutItem.Location = new System.Drawing.Point(0, 30);
            this.Account_KeyLayoutItem.Name = "Account_KeyLayoutItem";
            this.Account_KeyLayoutItem.Size = new System.Drawing.Size(496, 30);
            this.Account_KeyLayoutItem.Text = "Account_Key";
            this.Account_KeyLayoutItem.TextSize = new System.Drawing.Size(88, 19);
            // 
            // emptySpaceItem3
            // 
            this.emptySpaceItem3.AllowHotTrack = false;
            this.emptySpaceItem3.Location = new System.Drawing.Point(0, 112);
            this.emptySpaceItem3.Name = "emptySpaceItem3";
            this.emptySpaceItem3.Size = new System.Drawing.Size(520, 18);
            this.emptySpaceItem3.TextSize = new System.Drawing.Size(0, 0);
            // 
            // PaymeGoSettingsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 19F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(540, 178);
            this.Controls.Add(this.DataLayoutControl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.IconOptions.Icon = ((System.Drawing.Icon)(resources.GetObject("PaymeGoSettingsForm.IconOptions.Icon")));
            this.Margin = new System.Windows.Forms.Padding(6);
            this.Name = "PaymeGoSettingsForm";
            this.Text = "Настройки Payme GO";
            this.Shown += new System.EventHandler(this.PaymeGoSettingsForm_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.DataLayoutControl)).EndInit();
            this.DataLayoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.TokenTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.VM_prices_settingsSubNkmTerminalBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SettingsBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Account_KeyTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.IsActiveCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LayoutGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnSaveLayoutItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.separatorItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LeftEmptyItem18)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.IsActiveLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.HiddenLayout)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TokenLayoutItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Account_KeyLayoutItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
