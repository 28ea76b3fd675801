namespace BelriRa.Views.Settings
{
    partial class SettingsMenuForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SettingsMenuForm));
            this.btnDatabaseSettings = new DevExpress.XtraEditors.SimpleButton();
            this.btnClickPassSettings = new DevExpress.XtraEditors.SimpleButton();
            this.groupOnlinePayment = new DevExpress.XtraEditors.GroupControl();
            this.btnUzumBankSettings = new DevExpress.XtraEditors.SimpleButton();
            this.btnPaymeGoSettings = new DevExpress.XtraEditors.SimpleButton();
            this.btnUnlockOneTime = new DevExpress.XtraEditors.SimpleButton();
            this.btnXaznaSettings = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.groupOnlinePayment)).BeginInit();
            this.groupOnlinePayment.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnDatabaseSettings
            // 
            this.btnDatabaseSettings.Location = new System.Drawing.Point(62, 12);
            this.btnDatabaseSettings.Name = PAMPSLBLgyTTDNc4uTc.pNmpSKBMMaWj2IKBTh6.GjBT6aGO3jj(54776);
            this.btnDatabaseSettings.Size = new System.Drawing.Size(127, 23);
            this.btnDatabaseSettings.TabIndex = 0;
            this.btnDatabaseSettings.Text = PAMPSLBLgyTTDNc4uTc.pNmpSKBMMaWj2IKBTh6.GjBT6aGO3jj(148274);
            this.btnDatabaseSettings.Click += new System.EventHandler(this.btnDatabaseSettings_Click);
            // 
            // btnClickPassSettings
            // 
            this.btnClickPassSettings.Location = new System.Drawing.Point(50, 43);
            this.btnClickPassSettings.Name = PAMPSLBLgyTTDNc4uTc.pNmpSKBMMaWj2IKBTh6.GjBT6aGO3jj(148300);
            this.btnClickPassSettings.Size = new System.Drawing.Size(127, 23);
            this.btnClickPassSettings.TabIndex = 0;
            this.btnClickPassSettings.Text = PAMPSLBLgyTTDNc4uTc.pNmpSKBMMaWj2IKBTh6.GjBT6aGO3jj(148354);
            this.btnClickPassSettings.Click += new System.EventHandler(this.btnClickPassSettings_Click);
            // 
            // groupOnlinePayment
            // 
            this.groupOnlinePayment.Controls.Add(this.btnXaznaSettings);
            this.groupOnlinePayment.Controls.Add(this.btnUzumBankSettings);
            this.groupOnlinePayment.Controls.Add(this.btnPaymeGoSettings);
            this.groupOnlinePayment.Controls.Add(this.btnClickPassSettings);
            this.groupOnlinePayment.Location = new System.Drawing.Point(12, 84);
            this.groupOnlinePayment.Name = PAMPSLBLgyTTDNc4uTc.pNmpSKBMMaWj2IKBTh6.GjBT6aGO3jj(148368);
            this.groupOnlinePayment.Size = new System.Drawing.Size(232, 210);
            this.groupOnlinePayment.TabIndex = 1;
            this.groupOnlinePayment.Text = PAMPSLBLgyTTDNc4uTc.pNmpSKBMMaWj2IKBTh6.GjBT6aGO3jj(24164);
            // 
            // btnUzumBankSettings
            // 
            this.btnUzumBankSettings.Location = new System.Drawing.Point(50, 123);
            this.btnUzumBankSettings.Name = PAMPSLBLgyTTDNc4uTc.pNmpSKBMMaWj2IKBTh6.GjBT6aGO3jj(132404);
            this.btnUzumBankSettings.Size = new System.Drawing.Size(127, 23);
            this.btnUzumBankSettings.TabIndex = 0;
            this.btnUzumBankSettings.Text = PAMPSLBLgyTTDNc4uTc.pNmpSKBMMaWj2IKBTh6.GjBT6aGO3jj(148398);
            this.btnUzumBankSettings.Click += new System.EventHandler(this.btnUzumBankSettings_Click);
            // 
            // btnPaymeGoSettings
            // 
            this.btnPaymeGoSettings.Location = new System.Drawing.Point(50, 84);
            this.btnPaymeGoSettings.Name = PAMPSLBLgyTTDNc4uTc.pNmpSKBMMaWj2IKBTh6.GjBT6aGO3jj(148410);
            this.btnPaymeGoSettings.Size = new System.Drawing.Size(127, 23);
            this.btnPaymeGoSettings.TabIndex = 0;
            this.btnPaymeGoSettings.Text = PAMPSLBLgyTTDNc4uTc.pNmpSKBMMaWj2IKBTh6.GjBT6aGO3jj(148448);
            this.btnPaymeGoSettings.Click += new System.EventHandler(this.btnPaymeGoSettings_Click);
            // 
            // btnUnlockOneTime
            // 
            this.btnUnlockOneTime.Location = new System.Drawing.Point(62, 41);
            this.btnUnlockOneTime.Name = PAMPSLBLgyTTDNc4uTc.pNmpSKBMMaWj2IKBTh6.GjBT6aGO3jj(148462);
            this.btnUnlockOneTime.Size = new System.Drawing.Size(127, 23);
            this.btnUnlockOneTime.TabIndex = 0;
            this.btnUnlockOneTime.Text = PAMPSLBLgyTTDNc4uTc.pNmpSKBMMaWj2IKBTh6.GjBT6aGO3jj(148510);
            this.btnUnlockOneTime.Click += new System.EventHandler(this.btnUnlockOneTime_Click);
            // 
            // btnXaznaSettings
            // 
            this.btnXaznaSettings.Location = new System.Drawing.Point(50, 164);
            this.btnXaznaSettings.Name = PAMPSLBLgyTTDNc4uTc.pNmpSKBMMaWj2IKBTh6.GjBT6aGO3jj(54746);
            this.btnXaznaSettings.Size = new System.Drawing.Size(127, 23);
            this.btnXaznaSettings.TabIndex = 0;
            this.btnXaznaSettings.Text = PAMPSLBLgyTTDNc4uTc.pNmpSKBMMaWj2IKBTh6.GjBT6aGO3jj(148540);
            this.btnXaznaSettings.Click += new System.EventHandler(this.btnXaznaSettings_Click);
            // 
            // SettingsMenuForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 19F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(256, 306);
            this.Controls.Add(this.groupOnlinePayment);
            this.Controls.Add(this.btnUnlockOneTime);
            this.Controls.Add(this.btnDatabaseSettings);
            this.IconOptions.Icon = ((System.Drawing.Icon)(resources.GetObject(PAMPSLBLgyTTDNc4uTc.pNmpSKBMMaWj2IKBTh6.GjBT6aGO3jj(148554))));
            this.Name = PAMPSLBLgyTTDNc4uTc.pNmpSKBMMaWj2IKBTh6.GjBT6aGO3jj(148624);
            this.Text = PAMPSLBLgyTTDNc4uTc.pNmpSKBMMaWj2IKBTh6.GjBT6aGO3jj(27716);
            ((System.ComponentModel.ISupportInitialize)(this.groupOnlinePayment)).EndInit();
            this.groupOnlinePayment.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private DevExpress.XtraEditors.SimpleButton btnDatabaseSettings;
        private DevExpress.XtraEditors.SimpleButton btnClickPassSettings;
        private DevExpress.XtraEditors.GroupControl groupOnlinePayment;
        private DevExpress.XtraEditors.SimpleButton btnPaymeGoSettings;
        private DevExpress.XtraEditors.SimpleButton btnUzumBankSettings;
        private DevExpress.XtraEditors.SimpleButton btnUnlockOneTime;
        private DevExpress.XtraEditors.SimpleButton btnXaznaSettings;
    }
}
