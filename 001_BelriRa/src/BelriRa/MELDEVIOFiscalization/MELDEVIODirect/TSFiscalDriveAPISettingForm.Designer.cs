namespace BelriRa.MELDEVIOFiscalization.MELDEVIODirect
{
    partial class TSFiscalDriveAPISettingForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TSFiscalDriveAPISettingForm));
            this.modelBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.baseModelBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.dataLayoutControl = new DevExpress.XtraDataLayout.DataLayoutControl();
            this.rbV3Protocol = new System.Windows.Forms.RadioButton();
            this.rbV4Protocol = new System.Windows.Forms.RadioButton();
            this.editUrl = new DevExpress.XtraEditors.TextEdit();
            this.btnTestUrl = new DevExpress.XtraEditors.SimpleButton();
            this.btnSave = new DevExpress.XtraEditors.SimpleButton();
            this.chkEnabled = new DevExpress.XtraEditors.CheckEdit();
            this.editTin = new DevExpress.XtraEditors.TextEdit();
            this.editCompanyName = new DevExpress.XtraEditors.TextEdit();
            this.editLogin = new DevExpress.XtraEditors.TextEdit();
            this.editPassword = new DevExpress.XtraEditors.TextEdit();
            this.editTerminalId = new DevExpress.XtraEditors.TextEdit();
            this.editFiscalModuleId = new DevExpress.XtraEditors.TextEdit();
            this.layoutControlGroupRoot = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlGroupMain = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutItemEnabled = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutGroupSettings = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutItemTin = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutItemCompanyName = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutItemLogin = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutItemPassword = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutItemTerminalId = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutItemFiscalModuleId = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutItemTestUrl = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceTestUrl = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutItemUrl = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutItemV4Protocol = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutItemV3Protocol = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutItemSave = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceBottom = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceSave = new DevExpress.XtraLayout.EmptySpaceItem();
            ((System.ComponentModel.ISupportInitialize)(this.modelBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.baseModelBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataLayoutControl)).BeginInit();
            this.dataLayoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.editUrl.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkEnabled.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.editTin.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.editCompanyName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.editLogin.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.editPassword.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.editTerminalId.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.editFiscalModuleId.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupRoot)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemEnabled)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutGroupSettings)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemTin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemCompanyName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemLogin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemPassword)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemTerminalId)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemFiscalModuleId)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemTestUrl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceTestUrl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemUrl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemV4Protocol)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemV3Protocol)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemSave)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceBottom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceSave)).BeginInit();
            this.SuspendLayout();
            // 
            // modelBindingSource
            // 
            this.modelBindingSource.DataMember = "Model";
            this.modelBindingSource.DataSource = this.baseModelBindingSource;
            // 
            // baseModelBindingSource
            // 
            this.baseModelBindingSource.DataSource = typeof(TSFiscalDriveAPISettingsViewModel);
            // 
            // dataLayoutControl
            // 
            this.dataLayoutControl.Controls.Add(this.rbV3Protocol);
            this.dataLayoutControl.Controls.Add(this.rbV4Protocol);
            this.dataLayoutControl.Controls.Add(this.editUrl);
            this.dataLayoutControl.Controls.Add(this.btnTestUrl);
            this.dataLayoutControl.Controls.Add(this.btnSave);
            this.dataLayoutControl.Controls.Add(this.chkEnabled);
            this.dataLayoutControl.Controls.Add(this.editTin);
            this.dataLayoutControl.Controls.Add(this.editCompanyName);
            this.dataLayoutControl.Controls.Add(this.editLogin);
            this.dataLayoutControl.Controls.Add(this.editPassword);
            this.dataLayoutControl.Controls.Add(this.editTerminalId);
            this.dataLayoutControl.Controls.Add(this.editFiscalModuleId);
            this.dataLayoutControl.DataSource = this.modelBindingSource;
            this.dataLayoutControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataLayoutControl.Location = new System.Drawing.Point(0, 0);
            this.dataLayoutControl.Name = "dataLayoutControl";
            this.dataLayoutControl.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(578, 219, 650, 400);
            this.dataLayoutControl.Root = this.layoutControlGroupRoot;
            this.dataLayoutControl.Size = new System.Drawing.Size(509, 590);
            this.dataLayoutControl.TabIndex = 0;
            this.dataLayoutControl.Text = "dataLayoutControl";
            // 
            // rbV3Protocol
            // 
            this.rbV3Protocol.Location = new System.Drawing.Point(24, 105);
            this.rbV3Protocol.Name = "rbV3Protocol";
            this.rbV3Protocol.Size = new System.Drawing.Size(461, 25);
            this.rbV3Protocol.TabIndex = 15;
            this.rbV3Protocol.TabStop = true;
            this.rbV3Protocol.Text = "Протокол v3";
            this.rbV3Protocol.UseVisualStyleBackColor = true;
            // 
            // rbV4Protocol
            // 
            this.rbV4Protocol.Location = new System.Drawing.Point(24, 76);
            this.rbV4Protocol.Name = "rbV4Protocol";
            this.rbV4Protocol.Size = new System.Drawing.Size(461, 25);
            this.rbV4Protocol.TabIndex = 14;
            this.rbV4Protocol.TabStop = true;
            this.rbV4Protocol.Text = "Протокол v4";
            this.rbV4Protocol.UseVisualStyleBackColor = true;
            // 
            // editUrl
            // 
            this.editUrl.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.modelBindingSource, "AIPAddress", true));
            this.editUrl.Location = new System.Drawing.Point(24, 156);
            this.editUrl.Name = "editUrl";
            this.editUrl.Size = new System.Drawing.Size(461, 26);
            this.editUrl.StyleController = this.dataLayoutControl;
            this.editUrl.TabIndex = 13;
            // 
            // btnTestUrl
            // 
            this.btnTestUrl.Location = new System.Drawing.Point(402, 498);
            this.btnTestUrl.MaximumSize = new System.Drawing.Size(100, 0);
            this.btnTestUrl.Name = "btnTestUrl";
            this.btnTestUrl.Size = new System.Drawing.Size(83, 24);
            this.btnTestUrl.StyleController = this.dataLayoutControl;
            this.btnTestUrl.TabIndex = 12;
            this.btnTestUrl.Text = "Тест";
            this.btnTestUrl.Click += new System.EventHandler(this.btnTestUrl_Click);
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(412, 554);
            this.btnSave.MaximumSize = new System.Drawing.Size(100, 0);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(85, 24);
            this.btnSave.StyleController = this.dataLayoutControl;
            this.btnSave.TabIndex = 8;
            this.btnSave.Text = "Сохранить";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // chkEnabled
            // 
            this.chkEnabled.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.modelBindingSource, "IsActive", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.chkEnabled.Location = new System.Drawing.Point(12, 12);
            this.chkEnabled.Name = "chkEnabled";
            this.chkEnabled.Properties.Caption = "Включено";
            this.chkEnabled.Properties.GlyphAlignment = DevExpress.Utils.HorzAlignment.Default;
            this.chkEnabled.Size = new System.Drawing.Size(485, 23);
            this.chkEnabled.StyleController = this.dataLayoutControl;
            this.chkEnabled.TabIndex = 4;
            // 
            // editTin
            // 
            this.editTin.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.modelBindingSource, "INN", true));
            this.editTin.Location = new System.Drawing.Point(24, 208);
            this.editTin.Name = "editTin";
            this.editTin.Size = new System.Drawing.Size(461, 26);
            this.editTin.StyleController = this.dataLayoutControl;
            this.editTin.TabIndex = 5;
            // 
            // editCompanyName
            // 
            this.editCompanyName.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.modelBindingSource, "OficcialName", true));
            this.editCompanyName.Location = new System.Drawing.Point(24, 260);
            this.editCompanyName.Name = "editCompanyName";
            this.editCompanyName.Size = new System.Drawing.Size(461, 26);
            this.editCompanyName.StyleController = this.dataLayoutControl;
            this.editCompanyName.TabIndex = 6;
            // 
            // editLogin
            // 
            this.editLogin.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.modelBindingSource, "Login", true));
            this.editLogin.Location = new System.Drawing.Point(24, 312);
            this.editLogin.Name = "editLogin";
            this.editLogin.Size = new System.Drawing.Size(461, 26);
            this.editLogin.StyleController = this.dataLayoutControl;
            this.editLogin.TabIndex = 7;
            // 
            // editPassword
            // 
            this.editPassword.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.modelBindingSource, "Password", true));
            this.editPassword.Location = new System.Drawing.Point(24, 364);
            this.editPassword.Name = "editPassword";
            this.editPassword.Size = new System.Drawing.Size(461, 26);
            this.editPassword.StyleController = this.dataLayoutControl;
            this.editPassword.TabIndex = 8;
            // 
            // editTerminalId
            // 
            this.editTerminalId.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.modelBindingSource, "TerminalId", true));
            this.editTerminalId.Location = new System.Drawing.Point(24, 416);
            this.editTerminalId.Name = "editTerminalId";
            this.editTerminalId.Size = new System.Drawing.Size(461, 26);
            this.editTerminalId.StyleController = this.dataLayoutControl;
            this.editTerminalId.TabIndex = 9;
            // 
            // editFiscalModuleId
            // 
            this.editFiscalModuleId.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.modelBindingSource, "FiscalModuleId", true));
            this.editFiscalModuleId.Location = new System.Drawing.Point(24, 468);
            this.editFiscalModuleId.Name = "editFiscalModuleId";
            this.editFiscalModuleId.Size = new System.Drawing.Size(461, 26);
            this.editFiscalModuleId.StyleController = this.dataLayoutControl;
            this.editFiscalModuleId.TabIndex = 10;
            // 
            // layoutControlGroupRoot
            // 
            this.layoutControlGroupRoot.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroupRoot.GroupBordersVisible = false;
            this.layoutControlGroupRoot.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlGroupMain});
            this.layoutControlGroupRoot.Name = "Root";
            this.layoutControlGroupRoot.Size = new System.Drawing.Size(509, 590);
            this.layoutControlGroupRoot.TextVisible = false;
            // 
            // layoutControlGroupMain
            // 
            this.layoutControlGroupMain.AllowDrawBackground = false;
            this.layoutControlGroupMain.GroupBordersVisible = false;
            this.layoutControlGroupMain.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutItemEnabled,
            this.layoutGroupSettings,
            this.layoutItemSave,
            this.emptySpaceBottom,
            this.emptySpaceSave});
            this.layoutControlGroupMain.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroupMain.Name = "layoutControlGroupMain";
            this.layoutControlGroupMain.Size = new System.Drawing.Size(489, 570);
            // 
            // layoutItemEnabled
            // 
            this.layoutItemEnabled.Control = this.chkEnabled;
            this.layoutItemEnabled.Location = new System.Drawing.Point(0, 0);
            this.layoutItemEnabled.Name = "layoutItemEnabled";
            this.layoutItemEnabled.Size = new System.Drawing.Size(489, 27);
            this.layoutItemEnabled.Text = "Включено";
            this.layoutItemEnabled.TextSize = new System.Drawing.Size(0, 0);
            this.layoutItemEnabled.TextVisible = false;
            // 
            // layoutGroupSettings
            // 
            this.layoutGroupSettings.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.modelBindingSource, "IsActive", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.layoutGroupSettings.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutItemTin,
            this.layoutItemCompanyName,
            this.layoutItemLogin,
            this.layoutItemPassword,
            this.layoutItemTerminalId,
            this.layoutItemFiscalModuleId,
            this.layoutItemTestUrl,
            this.emptySpaceTestUrl,
            this.layoutItemUrl,
            this.layoutItemV4Protocol,
            this.layoutItemV3Protocol});
            this.layoutGroupSettings.Location = new System.Drawing.Point(0, 27);
            this.layoutGroupSettings.Name = "layoutGroupSettings";
            this.layoutGroupSettings.Size = new System.Drawing.Size(489, 499);
            this.layoutGroupSettings.Text = "Параметры";
            // 
            // layoutItemTin
            // 
            this.layoutItemTin.Control = this.editTin;
            this.layoutItemTin.Location = new System.Drawing.Point(0, 110);
            this.layoutItemTin.Name = "layoutItemTin";
            this.layoutItemTin.Size = new System.Drawing.Size(465, 52);
            this.layoutItemTin.Text = "ИНН";
            this.layoutItemTin.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutItemTin.TextSize = new System.Drawing.Size(426, 19);
            // 
            // layoutItemCompanyName
            // 
            this.layoutItemCompanyName.Control = this.editCompanyName;
            this.layoutItemCompanyName.Location = new System.Drawing.Point(0, 162);
            this.layoutItemCompanyName.Name = "layoutItemCompanyName";
            this.layoutItemCompanyName.Size = new System.Drawing.Size(465, 52);
            this.layoutItemCompanyName.Text = "Наименование организации";
            this.layoutItemCompanyName.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutItemCompanyName.TextSize = new System.Drawing.Size(426, 19);
            // 
            // layoutItemLogin
            // 
            this.layoutItemLogin.Control = this.editLogin;
            this.layoutItemLogin.Location = new System.Drawing.Point(0, 214);
            this.layoutItemLogin.Name = "layoutItemLogin";
            this.layoutItemLogin.Size = new System.Drawing.Size(465, 52);
            this.layoutItemLogin.Text = "Логин";
            this.layoutItemLogin.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutItemLogin.TextSize = new System.Drawing.Size(426, 19);
            // 
            // layoutItemPassword
            // 
            this.layoutItemPassword.Control = this.editPassword;
            this.layoutItemPassword.Location = new System.Drawing.Point(0, 266);
            this.layoutItemPassword.Name = "layoutItemPassword";
            this.layoutItemPassword.Size = new System.Drawing.Size(465, 52);
            this.layoutItemPassword.Text = "Пароль";
            this.layoutItemPassword.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutItemPassword.TextSize = new System.Drawing.Size(426, 19);
            // 
            // layoutItemTerminalId
            // 
            this.layoutItemTerminalId.Control = this.editTerminalId;
            this.layoutItemTerminalId.Location = new System.Drawing.Point(0, 318);
            this.layoutItemTerminalId.Name = "layoutItemTerminalId";
            this.layoutItemTerminalId.Size = new System.Drawing.Size(465, 52);
            this.layoutItemTerminalId.Text = "ID терминала";
            this.layoutItemTerminalId.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutItemTerminalId.TextSize = new System.Drawing.Size(426, 19);
            // 
            // layoutItemFiscalModuleId
            // 
            this.layoutItemFiscalModuleId.Control = this.editFiscalModuleId;
            this.layoutItemFiscalModuleId.Location = new System.Drawing.Point(0, 370);
            this.layoutItemFiscalModuleId.Name = "layoutItemFiscalModuleId";
            this.layoutItemFiscalModuleId.Size = new System.Drawing.Size(465, 52);
            this.layoutItemFiscalModuleId.Text = "Фискальный модуль";
            this.layoutItemFiscalModuleId.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutItemFiscalModuleId.TextSize = new System.Drawing.Size(426, 19);
            // 
            // layoutItemTestUrl
            // 
            this.layoutItemTestUrl.Control = this.btnTestUrl;
            this.layoutItemTestUrl.Location = new System.Drawing.Point(378, 422);
            this.layoutItemTestUrl.Name = "layoutItemTestUrl";
            this.layoutItemTestUrl.Size = new System.Drawing.Size(87, 28);
            this.layoutItemTestUrl.TextSize = new System.Drawing.Size(0, 0);
            this.layoutItemTestUrl.TextVisible = false;
            // 
            // emptySpaceTestUrl
            // 
            this.emptySpaceTestUrl.AllowHotTrack = false;
            this.emptySpaceTestUrl.Location = new System.Drawing.Point(0, 422);
            this.emptySpaceTestUrl.Name = "emptySpaceTestUrl";
            this.emptySpaceTestUrl.Size = new System.Drawing.Size(378, 28);
            this.emptySpaceTestUrl.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutItemUrl
            // 
            this.layoutItemUrl.Control = this.editUrl;
            this.layoutItemUrl.Location = new System.Drawing.Point(0, 58);
            this.layoutItemUrl.Name = "layoutItemUrl";
            this.layoutItemUrl.Size = new System.Drawing.Size(465, 52);
            this.layoutItemUrl.Text = "URL";
            this.layoutItemUrl.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutItemUrl.TextSize = new System.Drawing.Size(426, 19);
            // 
            // layoutItemV4Protocol
            // 
            this.layoutItemV4Protocol.Control = this.rbV4Protocol;
            this.layoutItemV4Protocol.Location = new System.Drawing.Point(0, 0);
            this.layoutItemV4Protocol.Name = "layoutItemV4Protocol";
            this.layoutItemV4Protocol.Size = new System.Drawing.Size(465, 29);
            this.layoutItemV4Protocol.TextSize = new System.Drawing.Size(0, 0);
            this.layoutItemV4Protocol.TextVisible = false;
            // 
            // layoutItemV3Protocol
            // 
            this.layoutItemV3Protocol.Control = this.rbV3Protocol;
            this.layoutItemV3Protocol.Location = new System.Drawing.Point(0, 29);
            this.layoutItemV3Protocol.Name = "layoutItemV3Protocol";
            this.layoutItemV3Protocol.Size = new System.Drawing.Size(465, 29);
            this.layoutItemV3Protocol.TextSize = new System.Drawing.Size(0, 0);
            this.layoutItemV3Protocol.TextVisible = false;
            // 
            // layoutItemSave
            // 
            this.layoutItemSave.Control = this.btnSave;
            this.layoutItemSave.Location = new System.Drawing.Point(400, 542);
            this.layoutItemSave.Name = "layoutItemSave";
            this.layoutItemSave.Size = new System.Drawing.Size(89, 28);
            this.layoutItemSave.TextSize = new System.Drawing.Size(0, 0);
            this.layoutItemSave.TextVisible = false;
            // 
            // emptySpaceBottom
            // 
            this.emptySpaceBottom.AllowHotTrack = false;
            this.emptySpaceBottom.Location = new System.Drawing.Point(0, 526);
            this.emptySpaceBottom.Name = "emptySpaceBottom";
            this.emptySpaceBottom.Size = new System.Drawing.Size(489, 16);
            this.emptySpaceBottom.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceSave
            // 
            this.emptySpaceSave.AllowHotTrack = false;
            this.emptySpaceSave.Location = new System.Drawing.Point(0, 542);
            this.emptySpaceSave.Name = "emptySpaceSave";
            this.emptySpaceSave.Size = new System.Drawing.Size(400, 28);
            this.emptySpaceSave.TextSize = new System.Drawing.Size(0, 0);
            // 
            // TSFiscalDriveAPISettingForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 19F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(509, 590);
            this.Controls.Add(this.dataLayoutControl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.IconOptions.Icon = ((System.Drawing.Icon)(resources.GetObject("TSFiscalDriveAPISettingForm.IconOptions.Icon")));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "TSFiscalDriveAPISettingForm";
            this.Text = "Настройки TS Fiscal Drive API";
            ((System.ComponentModel.ISupportInitialize)(this.modelBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.baseModelBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataLayoutControl)).EndInit();
            this.dataLayoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.editUrl.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkEnabled.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.editTin.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.editCompanyName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.editLogin.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.editPassword.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.editTerminalId.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.editFiscalModuleId.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupRoot)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupMain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemEnabled)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutGroupSettings)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemTin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemCompanyName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemLogin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemPassword)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemTerminalId)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemFiscalModuleId)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemTestUrl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceTestUrl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemUrl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemV4Protocol)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemV3Protocol)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemSave)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceBottom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceSave)).EndInit();
            this.ResumeLayout(false);
        }

        private DevExpress.XtraDataLayout.DataLayoutControl dataLayoutControl;
        private DevExpress.XtraEditors.CheckEdit chkEnabled;
        private System.Windows.Forms.BindingSource modelBindingSource;
        private DevExpress.XtraEditors.TextEdit editTin;
        private DevExpress.XtraEditors.TextEdit editCompanyName;
        private DevExpress.XtraEditors.TextEdit editLogin;
        private DevExpress.XtraEditors.TextEdit editPassword;
        private DevExpress.XtraEditors.TextEdit editTerminalId;
        private DevExpress.XtraEditors.TextEdit editFiscalModuleId;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupRoot;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupMain;
        private DevExpress.XtraLayout.LayoutControlItem layoutItemEnabled;
        private DevExpress.XtraLayout.LayoutControlItem layoutItemTin;
        private DevExpress.XtraLayout.LayoutControlItem layoutItemCompanyName;
        private DevExpress.XtraLayout.LayoutControlItem layoutItemLogin;
        private DevExpress.XtraLayout.LayoutControlItem layoutItemPassword;
        private DevExpress.XtraLayout.LayoutControlItem layoutItemTerminalId;
        private DevExpress.XtraLayout.LayoutControlItem layoutItemFiscalModuleId;
        private DevExpress.XtraLayout.LayoutControlGroup layoutGroupSettings;
        private DevExpress.XtraEditors.SimpleButton btnSave;
        private DevExpress.XtraLayout.LayoutControlItem layoutItemSave;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceBottom;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceSave;
        private System.Windows.Forms.BindingSource baseModelBindingSource;
        private DevExpress.XtraEditors.SimpleButton btnTestUrl;
        private DevExpress.XtraLayout.LayoutControlItem layoutItemTestUrl;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceTestUrl;
        private DevExpress.XtraEditors.TextEdit editUrl;
        private DevExpress.XtraLayout.LayoutControlItem layoutItemUrl;
        private System.Windows.Forms.RadioButton rbV3Protocol;
        private System.Windows.Forms.RadioButton rbV4Protocol;
        private DevExpress.XtraLayout.LayoutControlItem layoutItemV4Protocol;
        private DevExpress.XtraLayout.LayoutControlItem layoutItemV3Protocol;
    }
}
