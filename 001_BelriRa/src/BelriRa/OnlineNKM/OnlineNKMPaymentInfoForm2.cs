/*
 * Shows a modal wait dialog for the fiscal register's answer to one sale or refund, identified by
 * a receipt GUID. The constructor points the service's four callbacks at this form. The callbacks
 * update the status label through Invoke. A matching sale or refund response is written to a log
 * file, stored in FiscalInfo and flagged in specc. A one-second timer polls that flag and closes
 * the dialog with OK, and after 60 ticks without it shows a timeout message and enables Cancel.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using OnlineKassa_Library;
using OnlineKassa_Library.WebSocketModels.ResponceModels;
using static PAMPSLBLgyTTDNc4uTc.pNmpSKBMMaWj2IKBTh6;
using Newtonsoft.Json;

namespace BelriRa.OnlineNKM
{
    public class OnlineNKMPaymentInfoForm2 : BaseForm 
    {
        /// <summary>
        /// Only responses whose requestId equals this GUID, ignoring case, are accepted.
        /// </summary>
        private Guid receiptId;
        /// <summary>
        /// Counts timer ticks; at the 1000 ms interval this equals elapsed seconds.
        /// </summary>
        private int seconds = 0;
        /// <summary>
        /// Set by the sale and refund handlers and read by timer1_Tick, which turns it into an OK
        /// result.
        /// </summary>
        private bool specc = false;

        private IContainer components;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private SimpleButton simpleButton1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemCancel;
        private DevExpress.XtraLayout.SimpleLabelItem labelItem1;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private MarqueeProgressBarControl marqueeProgressBarControl1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemProgress;
        private Timer timer1;
        private SimpleButton simpleButtonOk;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemOk;

        public OnlineNKMPaymentInfoForm2(OnlineKassaService service,Guid receiptId)
        {
            SaleResponceMessage = string.Empty;
            
            InitializeComponent();
            this.receiptId = receiptId;
            layoutControlItemProgress.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
            // Both buttons start disabled; Cancel is enabled again by OnError or after the 60-tick
            // timeout.
            layoutControlItemCancel.Enabled = false;
            layoutControlItemOk.Enabled = false;
          
            // Plain assignment replaces any callbacks the service held, so from here on this form
            // receives its responses.
            service.OnSaleResponse = OnSaleResponse;
            service.OnError = OnError;
            service.OnLoginResponse = OnLoginResponse;
            service.OnRefundResponse = OnRefundResponse;
            timer1.Start();

        }


        private void OnlineNKMPaymentInfoForm_Shown (object a, EventArgs b)
        {
            try
            {
              
                Activate();
                 labelItem1.Text = ("Проверка платежа...");
                labelItem1.AppearanceItemCaption.ForeColor = Color.Black;
            }
            catch (Exception throwException)
            {
                this.Close();
                throw throwException;
            }
        }
        public SaleReceipt FiscalInfo { get; set; }
        public void OnSaleResponse(SaleResponce payload)
        {
            
            // Guid.ToString gives lowercase hex, so both sides are lowercased; responses for any
            // other receipt are ignored.
            if (payload.requestId.ToLower() == receiptId.ToString().ToLower() )
            {
                string saleLog = JsonConvert.SerializeObject(payload, Formatting.Indented);
                // Relative path, so the file lands in the current working directory and is
                // overwritten on each matching response.
                File.WriteAllText("saleLog", saleLog);
        
                ShowWarning(GjBT6aGO3jj(154680), Color.Green);
                specc = true;
                FiscalInfo = payload.payload.saleReceipt;
            }
        }
        public void OnRefundResponse(RefundResponce payload)
        {


            if (payload.requestId.ToLower() == receiptId.ToString().ToLower() )
            {
                string saleLog = JsonConvert.SerializeObject(payload, Formatting.Indented);
                File.WriteAllText("saleLog", saleLog);
                ShowWarning(GjBT6aGO3jj(154726), Color.Green);
                specc = true;
                // Only date, fSign, qr and fmId are copied, so callers read a refund through the
                // same SaleReceipt type as a sale.
                FiscalInfo = new SaleReceipt()
                {
                    date = payload.payload.refundReceipt.date,
                    fSign = payload.payload.refundReceipt.fSign,
                    qr = payload.payload.refundReceipt.qr,
                    fmId = payload.payload.refundReceipt.fmId
                };
               
            }
        }

        public void OnLoginResponse(BaseWebsocetResponceModel payload)
        {
            // A login error is shown in red and nothing else changes.
            if (!string.IsNullOrEmpty(payload.error))
            {
                ShowWarning(payload.error,Color.Red);
                return;
            }
            ShowWarning(GjBT6aGO3jj(104304), Color.Blue);
        }
        /// <summary>
        /// Invoke runs the update on the UI thread; any exception it throws, for example once the
        /// window handle is gone, is ignored.
        /// </summary>
        private void ShowWarning(string a,Color b)
        {
            try
            {
                Invoke(new MethodInvoker(delegate
                {
                    labelItem1.AppearanceItemCaption.ForeColor = b;
                    labelItem1.Text = a;
                }));
                
            }
            catch
            {
            }
        }

        public void OnError(string message)
        {
            try
            {
                ShowWarning(message, Color.Red);
                // Invoke is synchronous, so the calling thread waits here until the message box is
                // closed.
                Invoke(new MethodInvoker(delegate
                {
                    layoutControlItemCancel.Enabled = true;
                    MessageBox.Show(message, GjBT6aGO3jj(39748));
                }));
                
            }
            catch(Exception message1)
            {
                string m=  message1.ToString();

            }
        }
         public string SaleResponceMessage;

        private void timer1_Tick(object sender, EventArgs e)
        {
            // Setting DialogResult on a modal form closes it, so a flag set by a response closes
            // the dialog within about one second.
            if (specc)
            {
                
                DialogResult = DialogResult.OK;
                
            }
            seconds++;
            // Because seconds keeps growing, every tick from the 60th on rewrites the timeout
            // message and re-enables Cancel.
            if (seconds >= 60)
            {

                labelItem1.Text = GjBT6aGO3jj(154780);
                labelItem1.AppearanceItemCaption.ForeColor = Color.Orange;


                layoutControlItemCancel.Enabled = true;
                layoutControlItemOk.Enabled = false;
                return;
            }
        }

        private void simpleButton1_Click(object sender, EventArgs e)
        {
            // Closes the modal dialog with Cancel; FiscalInfo stays null unless a matching
            // response already arrived.
            DialogResult = DialogResult.Cancel;
        }

        private void simpleButtonOk_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
        }

        private void OnlineNKMPaymentInfoForm2_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Stops further ticks once the form starts closing.
            timer1.Dispose();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                // The container owns timer1, so this also releases the timer.
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Timer interval 1000 ms is what makes 60 ticks equal one minute; the label starts with
        /// the same resource text as the login success message.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(OnlineNKMPaymentInfoForm2));
            layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            marqueeProgressBarControl1 = new MarqueeProgressBarControl();
            simpleButtonOk = new SimpleButton();
            simpleButton1 = new SimpleButton();
            Root = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItemCancel = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItemProgress = new DevExpress.XtraLayout.LayoutControlItem();
            labelItem1 = new DevExpress.XtraLayout.SimpleLabelItem();
            emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            layoutControlItemOk = new DevExpress.XtraLayout.LayoutControlItem();
            timer1 = new Timer(components);
            ((ISupportInitialize)layoutControl1).BeginInit();
            layoutControl1.SuspendLayout();
            ((ISupportInitialize)marqueeProgressBarControl1.Properties).BeginInit();
            ((ISupportInitialize)Root).BeginInit();
            ((ISupportInitialize)layoutControlItemCancel).BeginInit();
            ((ISupportInitialize)layoutControlItemProgress).BeginInit();
            ((ISupportInitialize)labelItem1).BeginInit();
            ((ISupportInitialize)emptySpaceItem1).BeginInit();
            ((ISupportInitialize)emptySpaceItem2).BeginInit();
            ((ISupportInitialize)layoutControlItemOk).BeginInit();
            SuspendLayout();
            // 
            // layoutControl1
            // 
            layoutControl1.Controls.Add(marqueeProgressBarControl1);
            layoutControl1.Controls.Add(simpleButtonOk);
            layoutControl1.Controls.Add(simpleButton1);
            layoutControl1.Dock = DockStyle.Fill;
            layoutControl1.Location = new Point(0, 0);
            layoutControl1.Name = GjBT6aGO3jj(49312);
            layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new Rectangle(775, 0, 650, 400);
            layoutControl1.Root = Root;
            layoutControl1.Size = new Size(528, 126);
            layoutControl1.TabIndex = 0;
            layoutControl1.Text = GjBT6aGO3jj(49312);
            // 
            // marqueeProgressBarControl1
            // 
            marqueeProgressBarControl1.EditValue = 0;
            marqueeProgressBarControl1.Location = new Point(12, 68);
            marqueeProgressBarControl1.Name = GjBT6aGO3jj(154836);
            marqueeProgressBarControl1.Size = new Size(504, 18);
            marqueeProgressBarControl1.StyleController = layoutControl1;
            marqueeProgressBarControl1.TabIndex = 5;
            // 
            // simpleButtonOk
            // 
            simpleButtonOk.Location = new Point(418, 90);
            simpleButtonOk.Name = GjBT6aGO3jj(154892);
            simpleButtonOk.Size = new Size(98, 24);
            simpleButtonOk.StyleController = layoutControl1;
            simpleButtonOk.TabIndex = 4;
            simpleButtonOk.Text = GjBT6aGO3jj(154934);
            simpleButtonOk.Click += new EventHandler(simpleButtonOk_Click);
            // 
            // simpleButton1
            // 
            simpleButton1.Location = new Point(12, 90);
            simpleButton1.Name = GjBT6aGO3jj(154952);
            simpleButton1.Size = new Size(98, 24);
            simpleButton1.StyleController = layoutControl1;
            simpleButton1.TabIndex = 4;
            simpleButton1.Text = GjBT6aGO3jj(49386);
            simpleButton1.Click += new EventHandler(simpleButton1_Click);
            // 
            // Root
            // 
            Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            Root.GroupBordersVisible = false;
            Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            layoutControlItemCancel,
            layoutControlItemProgress,
            labelItem1,
            emptySpaceItem1,
            emptySpaceItem2,
            layoutControlItemOk});
            Root.Name = GjBT6aGO3jj(49460);
            Root.Size = new Size(528, 126);
            Root.TextVisible = false;
            // 
            // layoutControlItemCancel
            // 
            layoutControlItemCancel.Control = simpleButton1;
            layoutControlItemCancel.Enabled = false;
            layoutControlItemCancel.Location = new Point(0, 78);
            layoutControlItemCancel.Name = GjBT6aGO3jj(49472);
            layoutControlItemCancel.Size = new Size(102, 28);
            layoutControlItemCancel.TextSize = new Size(0, 0);
            layoutControlItemCancel.TextVisible = false;
            // 
            // layoutControlItemProgress
            // 
            layoutControlItemProgress.Control = marqueeProgressBarControl1;
            layoutControlItemProgress.Location = new Point(0, 56);
            layoutControlItemProgress.Name = GjBT6aGO3jj(49512);
            layoutControlItemProgress.Size = new Size(508, 22);
            layoutControlItemProgress.TextSize = new Size(0, 0);
            layoutControlItemProgress.TextVisible = false;
            // 
            // labelItem1
            // 
            labelItem1.AllowHotTrack = false;
            labelItem1.AppearanceItemCaption.Options.UseTextOptions = true;
            labelItem1.AppearanceItemCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            labelItem1.AppearanceItemCaption.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            labelItem1.AppearanceItemCaption.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            labelItem1.Location = new Point(0, 0);
            labelItem1.MaxSize = new Size(0, 25);
            labelItem1.MinSize = new Size(61, 25);
            labelItem1.Name = GjBT6aGO3jj(155004);
            labelItem1.Size = new Size(508, 25);
            labelItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            labelItem1.Text = GjBT6aGO3jj(104304);
            labelItem1.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            labelItem1.TextSize = new Size(56, 21);
            // 
            // emptySpaceItem1
            // 
            emptySpaceItem1.AllowHotTrack = false;
            emptySpaceItem1.Location = new Point(0, 25);
            emptySpaceItem1.Name = GjBT6aGO3jj(50406);
            emptySpaceItem1.Size = new Size(508, 31);
            emptySpaceItem1.TextSize = new Size(0, 0);
            // 
            // emptySpaceItem2
            // 
            emptySpaceItem2.AllowHotTrack = false;
            emptySpaceItem2.Location = new Point(102, 78);
            emptySpaceItem2.Name = GjBT6aGO3jj(49552);
            emptySpaceItem2.Size = new Size(304, 28);
            emptySpaceItem2.TextSize = new Size(0, 0);
            // 
            // layoutControlItemOk
            // 
            layoutControlItemOk.Control = simpleButtonOk;
            layoutControlItemOk.Location = new Point(406, 78);
            layoutControlItemOk.Name = GjBT6aGO3jj(50440);
            layoutControlItemOk.Size = new Size(102, 28);
            layoutControlItemOk.TextSize = new Size(0, 0);
            layoutControlItemOk.TextVisible = false;
            // 
            // timer1
            // 
            timer1.Enabled = true;
            timer1.Interval = 1000;
            timer1.Tick += new EventHandler(timer1_Tick);
            // 
            // OnlineNKMPaymentInfoForm2
            // 
            AutoScaleDimensions = new SizeF(9F, 19F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(528, 126);
            Controls.Add(layoutControl1);
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            IconOptions.Icon = (Icon)resources.GetObject(GjBT6aGO3jj(155050));
            Margin = new Padding(6);
            Name = GjBT6aGO3jj(155136);
            Text = GjBT6aGO3jj(39748);
            FormClosing += new FormClosingEventHandler(OnlineNKMPaymentInfoForm2_FormClosing);
            Shown += new EventHandler(OnlineNKMPaymentInfoForm_Shown);
            ((ISupportInitialize)layoutControl1).EndInit();
            layoutControl1.ResumeLayout(false);
            ((ISupportInitialize)marqueeProgressBarControl1.Properties).EndInit();
            ((ISupportInitialize)Root).EndInit();
            ((ISupportInitialize)layoutControlItemCancel).EndInit();
            ((ISupportInitialize)layoutControlItemProgress).EndInit();
            ((ISupportInitialize)labelItem1).EndInit();
            ((ISupportInitialize)emptySpaceItem1).EndInit();
            ((ISupportInitialize)emptySpaceItem2).EndInit();
            ((ISupportInitialize)layoutControlItemOk).EndInit();
            ResumeLayout(false);
        }
    }
}
