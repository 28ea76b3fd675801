namespace BelriRa.Views
{
    partial class AdViewControl
    {
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.Controls.ImageSlider _bigSlider;
        private System.Windows.Forms.Timer _timer;
        private DevExpress.XtraEditors.Controls.ImageSlider _smallSlider;
        private System.Windows.Forms.Timer _updateTimer;

        /// <summary>
        /// Освободить все используемые ресурсы.
        /// </summary>
        /// <param name="disposing">истинно, если управляемый ресурс должен быть удален; иначе ложно.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Код, автоматически созданный конструктором компонентов

        /// <summary>
        /// Требуемый метод для поддержки конструктора — не изменяйте 
        /// содержимое этого метода с помощью редактора кода.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this._bigSlider = new DevExpress.XtraEditors.Controls.ImageSlider();
            this._timer = new System.Windows.Forms.Timer(this.components);
            this._smallSlider = new DevExpress.XtraEditors.Controls.ImageSlider();
            this._updateTimer = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this._bigSlider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._smallSlider)).BeginInit();
            this.SuspendLayout();
            // 
            // _bigSlider
            // 
            this._bigSlider.Appearance.Font = new System.Drawing.Font("ISOCPEUR", 12F, System.Drawing.FontStyle.Bold);
            this._bigSlider.Appearance.Options.UseFont = true;
            this._bigSlider.Location = new System.Drawing.Point(1, 1);
            this._bigSlider.MaximumSize = new System.Drawing.Size(100, 150);
            this._bigSlider.MinimumSize = new System.Drawing.Size(100, 150);
            this._bigSlider.Name = "_bigSlider";
            this._bigSlider.Size = new System.Drawing.Size(100, 150);
            this._bigSlider.TabIndex = 0;
            this._bigSlider.Text = "_bigSlider";
            // 
            // _timer
            // 
            this._timer.Interval = 10000;
            this._timer.Tick += new System.EventHandler(this._timer_Tick);
            // 
            // _smallSlider
            // 
            this._smallSlider.Appearance.Font = new System.Drawing.Font("ISOCPEUR", 12F, System.Drawing.FontStyle.Bold);
            this._smallSlider.Appearance.Options.UseFont = true;
            this._smallSlider.Location = new System.Drawing.Point(1, 152);
            this._smallSlider.MaximumSize = new System.Drawing.Size(100, 150);
            this._smallSlider.MinimumSize = new System.Drawing.Size(100, 150);
            this._smallSlider.Name = "_smallSlider";
            this._smallSlider.Size = new System.Drawing.Size(100, 150);
            this._smallSlider.TabIndex = 0;
            this._smallSlider.Text = "_bigSlider";
            // 
            // _updateTimer
            // 
            this._updateTimer.Tick += new System.EventHandler(this.GetData);
            // 
            // AdViewControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._smallSlider);
            this.Controls.Add(this._bigSlider);
            this.Font = new System.Drawing.Font("ISOCPEUR", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.MaximumSize = new System.Drawing.Size(102, 302);
            this.MinimumSize = new System.Drawing.Size(102, 302);
            this.Name = "AdViewControl";
            this.Size = new System.Drawing.Size(102, 302);
            ((System.ComponentModel.ISupportInitialize)(this._bigSlider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._smallSlider)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

    }
}
