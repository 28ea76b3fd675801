/*
 * Edits connection settings held by a view model: the text boxes and the check box are bound
 * through bindingSource1, whose DataMember Model chains onto viewModelBindingSource, so they read
 * and write viewModel.Model. A one-second timer enables layoutControlGroup3, which holds all four
 * text boxes, while Model.isActive is true. The save button commits pending edits, calls
 * viewModel.Save and, if nothing throws, sets DialogResult to OK.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using BelriRa.Helpers;
using NordaRo.Helpers;

namespace BelriRa.OnlineNKM {

    public class OnlineNKMPAXA930Settings : BaseForm {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public OnlineNKMPAXA930Settings() {
            InitializeComponent();
            // Starts disabled; the first timer tick, at most a second later, sets it from
            // Model.isActive.
            layoutControlGroup3.Enabled = false;
            viewModel = new OnlineNKMPAXA930SettingsViewModel(this);
            // Until the instance is assigned here, the chained bindingSource1 has no live Model to
            // show.
            viewModelBindingSource.DataSource = viewModel;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void simpleButton1_Click(object a, EventArgs b) {
            try {
                // Pushes values still held by the focused editor into the model, so Save does not
                // miss the last typed field.
                viewModelBindingSource.EndEdit();
                viewModel.Save();
                // A throw from Save skips this, so the form stays open after the error is shown.
                DialogResult = DialogResult.OK;
            }
            catch (Exception ex) {
                ex.ShowError();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void timer1_Tick(object a, EventArgs b) {
            // The check box binding writes isActive on each toggle (OnPropertyChanged), so the
            // group follows within about one second.
            layoutControlGroup3.Enabled = viewModel.Model.isActive;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                // components owns both binding sources and the timer, so disposing it also stops
                // the timer.
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InitializeComponent() {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager componentResourceManager =
                new System.ComponentModel.ComponentResourceManager(typeof(OnlineNKMPAXA930Settings));
            dataLayoutControl1 = new DevExpress.XtraDataLayout.DataLayoutControl();
            simpleButton1 = new DevExpress.XtraEditors.SimpleButton();
            textEdit1 = new DevExpress.XtraEditors.TextEdit();
            bindingSource1 = new System.Windows.Forms.BindingSource(components);
            viewModelBindingSource = new System.Windows.Forms.BindingSource(components);
            textEdit2 = new DevExpress.XtraEditors.TextEdit();
            textEdit3 = new DevExpress.XtraEditors.TextEdit();
            textEdit4 = new DevExpress.XtraEditors.TextEdit();
            checkEdit1 = new DevExpress.XtraEditors.CheckEdit();
            Root = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlGroup3 = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            timer1 = new System.Windows.Forms.Timer(components);
            layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
            ((System.ComponentModel.ISupportInitialize)(dataLayoutControl1)).BeginInit();
            dataLayoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(textEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(bindingSource1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(viewModelBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(textEdit2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(textEdit3.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(textEdit4.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(checkEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(emptySpaceItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlGroup3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlGroup2)).BeginInit();
            SuspendLayout();
            // 
            // dataLayoutControl1
            // 
            dataLayoutControl1.Controls.Add(simpleButton1);
            dataLayoutControl1.Controls.Add(textEdit1);
            dataLayoutControl1.Controls.Add(textEdit2);
            dataLayoutControl1.Controls.Add(textEdit3);
            dataLayoutControl1.Controls.Add(textEdit4);
            dataLayoutControl1.Controls.Add(checkEdit1);
            dataLayoutControl1.DataMember = null;
            dataLayoutControl1.DataSource = bindingSource1;
            dataLayoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            dataLayoutControl1.Location = new System.Drawing.Point(0, 0);
            dataLayoutControl1.Name = "dataLayoutControl1";
            dataLayoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(580, 0, 650, 400);
            dataLayoutControl1.Root = Root;
            dataLayoutControl1.Size = new System.Drawing.Size(538, 288);
            dataLayoutControl1.TabIndex = 0;
            dataLayoutControl1.Text = "dataLayoutControl1";
            // 
            // simpleButton1
            // 
            simpleButton1.Location = new System.Drawing.Point(399, 251);
            simpleButton1.Name = "simpleButton1";
            simpleButton1.Size = new System.Drawing.Size(126, 24);
            simpleButton1.StyleController = dataLayoutControl1;
            simpleButton1.TabIndex = 8;
            simpleButton1.Text = "Сохранить";
            simpleButton1.Click += simpleButton1_Click;
            // 
            // textEdit1
            // 
            textEdit1.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", bindingSource1, "ManagerPass", true));
            textEdit1.Location = new System.Drawing.Point(263, 89);
            textEdit1.Name = "textEdit1";
            textEdit1.Properties.PasswordChar = '*';
            textEdit1.Size = new System.Drawing.Size(236, 26);
            textEdit1.StyleController = dataLayoutControl1;
            textEdit1.TabIndex = 4;
            // 
            // bindingSource1
            // 
            bindingSource1.DataMember = "Model";
            bindingSource1.DataSource = viewModelBindingSource;
            // 
            // viewModelBindingSource
            // 
            viewModelBindingSource.DataSource = typeof(OnlineNKMPAXA930SettingsViewModel);
            // 
            // textEdit2
            // 
            textEdit2.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", bindingSource1, "TerminalId", true));
            textEdit2.Location = new System.Drawing.Point(250, 191);
            textEdit2.Name = "textEdit2";
            textEdit2.Size = new System.Drawing.Size(262, 26);
            textEdit2.StyleController = dataLayoutControl1;
            textEdit2.TabIndex = 5;
            // 
            // textEdit3
            // 
            textEdit3.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", bindingSource1, "IpAddress", true));
            textEdit3.Location = new System.Drawing.Point(263, 119);
            textEdit3.Name = "textEdit3";
            textEdit3.Size = new System.Drawing.Size(236, 26);
            textEdit3.StyleController = dataLayoutControl1;
            textEdit3.TabIndex = 6;
            // 
            // textEdit4
            // 
            textEdit4.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", bindingSource1, "Port", true));
            textEdit4.Location = new System.Drawing.Point(263, 149);
            textEdit4.Name = "textEdit4";
            textEdit4.Size = new System.Drawing.Size(236, 26);
            textEdit4.StyleController = dataLayoutControl1;
            textEdit4.TabIndex = 7;
            // 
            // checkEdit1
            // 
            checkEdit1.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", bindingSource1, "isActive", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            checkEdit1.Location = new System.Drawing.Point(13, 13);
            checkEdit1.Name = "checkEdit1";
            checkEdit1.Properties.Caption = "Врачный чек";
            checkEdit1.Properties.GlyphAlignment = DevExpress.Utils.HorzAlignment.Default;
            checkEdit1.Size = new System.Drawing.Size(512, 23);
            checkEdit1.StyleController = dataLayoutControl1;
            checkEdit1.TabIndex = 9;
            // 
            // Root
            // 
            Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            Root.GroupBordersVisible = false;
            Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlGroup1 });
            Root.Name = "Root";
            Root.Size = new System.Drawing.Size(538, 288);
            Root.TextVisible = false;
            // 
            // layoutControlGroup1
            // 
            layoutControlGroup1.AllowDrawBackground = false;
            layoutControlGroup1.GroupBordersVisible = false;
            layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlItem5, emptySpaceItem2, emptySpaceItem1, layoutControlItem1, layoutControlGroup3 });
            layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            layoutControlGroup1.Name = "layoutControlGroup1";
            layoutControlGroup1.Size = new System.Drawing.Size(516, 266);
            // 
            // layoutControlItem5
            // 
            layoutControlItem5.Control = simpleButton1;
            layoutControlItem5.Location = new System.Drawing.Point(386, 238);
            layoutControlItem5.Name = "layoutControlItem5";
            layoutControlItem5.Size = new System.Drawing.Size(130, 28);
            layoutControlItem5.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem5.TextVisible = false;
            // 
            // emptySpaceItem2
            // 
            emptySpaceItem2.AllowHotTrack = false;
            emptySpaceItem2.Location = new System.Drawing.Point(0, 220);
            emptySpaceItem2.Name = "emptySpaceItem2";
            emptySpaceItem2.Size = new System.Drawing.Size(516, 18);
            emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem1
            // 
            emptySpaceItem1.AllowHotTrack = false;
            emptySpaceItem1.Location = new System.Drawing.Point(0, 238);
            emptySpaceItem1.Name = "emptySpaceItem1";
            emptySpaceItem1.Size = new System.Drawing.Size(386, 28);
            emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem1
            // 
            layoutControlItem1.Control = checkEdit1;
            layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            layoutControlItem1.Name = "layoutControlItem1";
            layoutControlItem1.Size = new System.Drawing.Size(516, 27);
            layoutControlItem1.Text = "Врачный чек";
            layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem1.TextVisible = false;
            // 
            // layoutControlGroup3
            // 
            layoutControlGroup3.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlItem3, layoutControlGroup2 });
            layoutControlGroup3.Location = new System.Drawing.Point(0, 27);
            layoutControlGroup3.Name = "layoutControlGroup3";
            layoutControlGroup3.Size = new System.Drawing.Size(516, 193);
            layoutControlGroup3.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            layoutControlItem2.Control = textEdit1;
            layoutControlItem2.Location = new System.Drawing.Point(0, 0);
            layoutControlItem2.Name = "layoutControlItem2";
            layoutControlItem2.Size = new System.Drawing.Size(464, 30);
            layoutControlItem2.Text = "Код менеджера";
            layoutControlItem2.TextSize = new System.Drawing.Size(210, 19);
            // 
            // layoutControlItem3
            // 
            layoutControlItem3.Control = textEdit2;
            layoutControlItem3.Location = new System.Drawing.Point(0, 139);
            layoutControlItem3.Name = "layoutControlItem3";
            layoutControlItem3.Size = new System.Drawing.Size(490, 30);
            layoutControlItem3.Text = "Код терминала";
            layoutControlItem3.TextSize = new System.Drawing.Size(210, 19);
            // 
            // layoutControlItem4
            // 
            layoutControlItem4.Control = textEdit3;
            layoutControlItem4.Location = new System.Drawing.Point(0, 30);
            layoutControlItem4.Name = "layoutControlItem4";
            layoutControlItem4.Size = new System.Drawing.Size(464, 30);
            layoutControlItem4.Text = "IP-Anderes";
            layoutControlItem4.TextSize = new System.Drawing.Size(210, 19);
            // 
            // layoutControlItem6
            // 
            layoutControlItem6.Control = textEdit4;
            layoutControlItem6.Location = new System.Drawing.Point(0, 60);
            layoutControlItem6.Name = "layoutControlItem6";
            layoutControlItem6.Size = new System.Drawing.Size(464, 30);
            layoutControlItem6.Text = "Port";
            layoutControlItem6.TextSize = new System.Drawing.Size(210, 19);
            // 
            // timer1
            // 
            timer1.Enabled = true;
            timer1.Interval = 1000;
            timer1.Tick += timer1_Tick;
            // 
            // layoutControlGroup2
            // 
            layoutControlGroup2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlItem2, layoutControlItem4, layoutControlItem6 });
            layoutControlGroup2.Location = new System.Drawing.Point(0, 0);
            layoutControlGroup2.Name = "layoutControlGroup2";
            layoutControlGroup2.Size = new System.Drawing.Size(490, 139);
            layoutControlGroup2.Text = "Пользователь*";
            // 
            // OnlineNKMPAXA930Settings
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(9F, 19F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(538, 288);
            Controls.Add(dataLayoutControl1);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            IconOptions.Icon = (System.Drawing.Icon)componentResourceManager.GetObject("XtraForm1.IconOptions.Icon");
            Margin = new Padding(6);
            Name = "OnlineNKMPAXA930Settings";
            Text = "Настройки";
            ((System.ComponentModel.ISupportInitialize)(dataLayoutControl1)).EndInit();
            dataLayoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(textEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(bindingSource1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(viewModelBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(textEdit2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(textEdit3.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(textEdit4.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(checkEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(emptySpaceItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlGroup3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlGroup2)).EndInit();
            ResumeLayout(false);
        }

        /// <summary>
        /// Created in the constructor with this form as its argument; its Model is what every
        /// editor edits.
        /// </summary>
        private OnlineNKMPAXA930SettingsViewModel viewModel;

        private System.ComponentModel.IContainer components;

        private DevExpress.XtraDataLayout.DataLayoutControl dataLayoutControl1;

        private DevExpress.XtraLayout.LayoutControlGroup Root;

        private System.Windows.Forms.BindingSource viewModelBindingSource;

        private System.Windows.Forms.BindingSource bindingSource1;

        private DevExpress.XtraEditors.SimpleButton simpleButton1;

        private DevExpress.XtraEditors.TextEdit textEdit1;

        private DevExpress.XtraEditors.TextEdit textEdit2;

        private DevExpress.XtraEditors.TextEdit textEdit3;

        private DevExpress.XtraEditors.TextEdit textEdit4;

        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;

        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;

        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;

        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;

        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;

        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;

        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;

        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;

        private DevExpress.XtraEditors.CheckEdit checkEdit1;

        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;

        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup3;

        private System.Windows.Forms.Timer timer1;

        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
    }
}
