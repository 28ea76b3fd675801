/*
 * Small fixed tool window holding one progress bar that fills its 123 by 10 client area. The
 * window is centered on screen and kept top-most. The bar is public so callers can set its value.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ProgressWindow
{
    class ProgressForm : Form
    {
        private Container components = null;
        public ProgressBar progressBar1;

        /// <summary>
        /// Конструктор - устанавливает компоненты.
        /// </summary>
        public ProgressForm()
        {
            SYtxI70AoHUwMjp0EmY.XXTQFb0IK8ljZ3tfyDs.VbjPR1azf956s();
          
            InitializeComponent();
        }

        /// <summary>
        /// Очистка используемых ресурсов.
        /// </summary>
        /// <param name="disposing">true, если управляемый ресурс должен быть удален; иначе - false.</param>
        protected override void Dispose(bool disposing)
        {
            // components is released only on explicit disposal, and the base form then disposes
            // its own controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Метод устанавливает свойства элементов в форме.
        /// </summary>
        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ProgressForm));
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.SuspendLayout();

            this.progressBar1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.progressBar1.Location = new System.Drawing.Point(0, 0);
            this.progressBar1.Name = PAMPSLBLgyTTDNc4uTc.pNmpSKBMMaWj2IKBTh6.GjBT6aGO3jj(178430);
            this.progressBar1.Size = new System.Drawing.Size(123, 10);
            this.progressBar1.TabIndex = 0;
            this.progressBar1.Value = 65;
            
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(123, 10);
            this.Controls.Add(this.progressBar1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject(PAMPSLBLgyTTDNc4uTc.pNmpSKBMMaWj2IKBTh6.GjBT6aGO3jj(178458))));
            this.Name = PAMPSLBLgyTTDNc4uTc.pNmpSKBMMaWj2IKBTh6.GjBT6aGO3jj(51290);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = PAMPSLBLgyTTDNc4uTc.pNmpSKBMMaWj2IKBTh6.GjBT6aGO3jj(178482);
            this.TopMost = true;
            this.ResumeLayout(false);
        }
    }
}
