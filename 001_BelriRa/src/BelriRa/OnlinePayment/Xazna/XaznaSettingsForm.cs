/*
 * A settings dialog that edits the Xazna endpoint, secret key and on/off flag held in a view
 * model's Settings object. The constructor builds the view model and makes it the root data
 * source. bindingSource1 is chained to that source through its Settings member, so every editor
 * binds to Settings properties. When the form is shown, it loads the settings and enables the
 * endpoint and key group only if IsActive is set. Ticking the check box commits the edits and
 * toggles that group again. Save commits both sources, persists the settings, then closes with OK.
 */
using System;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using NordaRo.Helpers;
using DevExpress.LookAndFeel;
using DevExpress.XtraDataLayout;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraLayout;

namespace BelriRa.OnlinePayment.Xazna
{
    public class XaznaSettingsForm : BaseForm
    {
        /// <summary>
        /// Created in the constructor with this form; it is the root object that every binding on
        /// the form reads through.
        /// </summary>
        private XaznaSettingsViewModel _vm;
        private System.ComponentModel.IContainer components;

        public XaznaSettingsForm()
        {
            InitializeComponent();
            _vm = new XaznaSettingsViewModel(this);
            // Replaces the design-time type assigned in InitializeComponent, so bindingSource1 now
            // resolves Settings on the real view model.
            tableBindingSource.DataSource = _vm;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SaveButtonClick(object sender, EventArgs e)
        {
            try
            {
                // Both sources are committed first so values still pending in the text editors
                // reach Settings before SaveSettings runs; if anything throws, the error is shown
                // and the form stays open with no result set.
                tableBindingSource.EndEdit();
                bindingSource1.EndEdit();
                _vm.SaveSettings();

                DialogResult = DialogResult.OK;
                Close();
            }
            catch (Exception ex)
            {
                ex.ShowError();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void OnShown(EventArgs e)
        {
            try
            {
                // If loading throws, the message is shown and base.OnShown still runs, leaving the
                // group enabled or disabled as before.
                _vm.LoadSettings();
                layoutControlGroup1.Enabled = _vm.Settings.IsActive;
            }
            catch (Exception ex)
            {
                ex.ShowError();
            }

            base.OnShown(e);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void CheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // Committing here makes IsActive hold the new check state before it decides whether
            // the endpoint and key group is editable.
            tableBindingSource.EndEdit();
            bindingSource1.EndEdit();
            layoutControlGroup1.Enabled = _vm.Settings.IsActive;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        #region [ Generates Code ]

        /// <summary>
        /// bindingSource1 uses DataMember Settings over tableBindingSource. The endpoint and key
        /// editors sit inside layoutControlGroup1, and the key editor masks its input with '*'.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(XaznaSettingsForm));
            dataLayoutControl1 = new DataLayoutControl();
            bindingSource1 = new BindingSource(components);
            tableBindingSource = new BindingSource(components);
            simpleButton1 = new SimpleButton();
            apiEndpointTextEdit = new TextEdit();
            apiKeyTextEdit = new TextEdit();
            isActiveCheckEdit = new CheckEdit();
            layoutControlGroup2 = new LayoutControlGroup();
            layoutControlGroup3 = new LayoutControlGroup();
            layoutControlItem19 = new LayoutControlItem();
            simpleSeparator2 = new SimpleSeparator();
            emptySpaceItem3 = new EmptySpaceItem();
            layoutControlItem14 = new LayoutControlItem();
            layoutControlGroup1 = new LayoutControlGroup();
            layoutControlItem2 = new LayoutControlItem();
            layoutControlItem1 = new LayoutControlItem();
            emptySpaceItem1 = new EmptySpaceItem();
            defaultLookAndFeel1 = new DefaultLookAndFeel(components);
            ((System.ComponentModel.ISupportInitialize)dataLayoutControl1).BeginInit();
            dataLayoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)bindingSource1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)tableBindingSource).BeginInit();
            ((System.ComponentModel.ISupportInitialize)apiEndpointTextEdit.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)apiKeyTextEdit.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)isActiveCheckEdit.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup3).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem19).BeginInit();
            ((System.ComponentModel.ISupportInitialize)simpleSeparator2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem3).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem14).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem1).BeginInit();
            SuspendLayout();
            // 
            // dataLayoutControl1
            // 
            dataLayoutControl1.Controls.Add(simpleButton1);
            dataLayoutControl1.Controls.Add(apiEndpointTextEdit);
            dataLayoutControl1.Controls.Add(apiKeyTextEdit);
            dataLayoutControl1.Controls.Add(isActiveCheckEdit);
            dataLayoutControl1.DataSource = bindingSource1;
            dataLayoutControl1.Dock = DockStyle.Fill;
            dataLayoutControl1.Location = new System.Drawing.Point(0, 0);
            dataLayoutControl1.Name = "dataLayoutControl1";
            dataLayoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(707, 131, 650, 400);
            dataLayoutControl1.Root = layoutControlGroup2;
            dataLayoutControl1.Size = new System.Drawing.Size(496, 181);
            dataLayoutControl1.TabIndex = 1;
            dataLayoutControl1.Text = "dataLayoutControl1";
            // 
            // bindingSource1
            // 
            bindingSource1.DataMember = "Settings";
            bindingSource1.DataSource = tableBindingSource;
            // 
            // tableBindingSource
            // 
            tableBindingSource.DataSource = typeof(XaznaSettingsViewModel);
            // 
            // simpleButton1
            // 
            simpleButton1.Location = new System.Drawing.Point(364, 145);
            simpleButton1.MaximumSize = new System.Drawing.Size(120, 0);
            simpleButton1.MinimumSize = new System.Drawing.Size(120, 0);
            simpleButton1.Name = "simpleButton1";
            simpleButton1.Size = new System.Drawing.Size(120, 24);
            simpleButton1.StyleController = dataLayoutControl1;
            simpleButton1.TabIndex = 8;
            simpleButton1.Text = "Сохранить";
            simpleButton1.Click += SaveButtonClick;
            // 
            // apiEndpointTextEdit
            // 
            apiEndpointTextEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", bindingSource1, "ApiEndpoint", true));
            apiEndpointTextEdit.Location = new System.Drawing.Point(124, 51);
            apiEndpointTextEdit.Name = "apiEndpointTextEdit";
            apiEndpointTextEdit.Size = new System.Drawing.Size(348, 26);
            apiEndpointTextEdit.StyleController = dataLayoutControl1;
            apiEndpointTextEdit.TabIndex = 4;
            // 
            // apiKeyTextEdit
            // 
            apiKeyTextEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", bindingSource1, "secretKey", true));
            apiKeyTextEdit.Location = new System.Drawing.Point(124, 81);
            apiKeyTextEdit.Name = "apiKeyTextEdit";
            apiKeyTextEdit.Properties.PasswordChar = '*';
            apiKeyTextEdit.Size = new System.Drawing.Size(348, 26);
            apiKeyTextEdit.StyleController = dataLayoutControl1;
            apiKeyTextEdit.TabIndex = 7;
            // 
            // isActiveCheckEdit
            // 
            isActiveCheckEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", bindingSource1, "IsActive", true, DataSourceUpdateMode.OnPropertyChanged));
            isActiveCheckEdit.Location = new System.Drawing.Point(12, 12);
            isActiveCheckEdit.Name = "isActiveCheckEdit";
            isActiveCheckEdit.Properties.Caption = "Включить (Xazna)";
            isActiveCheckEdit.Properties.GlyphAlignment = DevExpress.Utils.HorzAlignment.Default;
            isActiveCheckEdit.Size = new System.Drawing.Size(472, 23);
            isActiveCheckEdit.StyleController = dataLayoutControl1;
            isActiveCheckEdit.TabIndex = 10;
            isActiveCheckEdit.CheckedChanged += CheckBox_CheckedChanged;
            // 
            // layoutControlGroup2
            // 
            layoutControlGroup2.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            layoutControlGroup2.GroupBordersVisible = false;
            layoutControlGroup2.Items.AddRange(new BaseLayoutItem[] { layoutControlGroup3 });
            layoutControlGroup2.Name = "Root";
            layoutControlGroup2.Size = new System.Drawing.Size(496, 181);
            layoutControlGroup2.TextVisible = false;
            // 
            // layoutControlGroup3
            // 
            layoutControlGroup3.AllowDrawBackground = false;
            layoutControlGroup3.GroupBordersVisible = false;
            layoutControlGroup3.Items.AddRange(new BaseLayoutItem[] { layoutControlItem19, simpleSeparator2, emptySpaceItem3, layoutControlItem14, layoutControlGroup1, emptySpaceItem1 });
            layoutControlGroup3.Location = new System.Drawing.Point(0, 0);
            layoutControlGroup3.Name = "layoutControlGroup3";
            layoutControlGroup3.Size = new System.Drawing.Size(476, 161);
            // 
            // layoutControlItem19
            // 
            layoutControlItem19.Control = simpleButton1;
            layoutControlItem19.Location = new System.Drawing.Point(352, 133);
            layoutControlItem19.Name = "layoutControlItem3";
            layoutControlItem19.Size = new System.Drawing.Size(124, 28);
            layoutControlItem19.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem19.TextVisible = false;
            // 
            // simpleSeparator2
            // 
            simpleSeparator2.AllowHotTrack = false;
            simpleSeparator2.Location = new System.Drawing.Point(0, 111);
            simpleSeparator2.Name = "simpleSeparator2";
            simpleSeparator2.Size = new System.Drawing.Size(476, 1);
            // 
            // emptySpaceItem3
            // 
            emptySpaceItem3.AllowHotTrack = false;
            emptySpaceItem3.Location = new System.Drawing.Point(0, 133);
            emptySpaceItem3.Name = "emptySpaceItem3";
            emptySpaceItem3.Size = new System.Drawing.Size(352, 28);
            emptySpaceItem3.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem14
            // 
            layoutControlItem14.Control = isActiveCheckEdit;
            layoutControlItem14.Location = new System.Drawing.Point(0, 0);
            layoutControlItem14.Name = "layoutControlItem14";
            layoutControlItem14.Size = new System.Drawing.Size(476, 27);
            layoutControlItem14.Text = "layoutControlItem14";
            layoutControlItem14.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem14.TextVisible = false;
            // 
            // layoutControlGroup1
            // 
            layoutControlGroup1.Items.AddRange(new BaseLayoutItem[] { layoutControlItem2, layoutControlItem1 });
            layoutControlGroup1.Location = new System.Drawing.Point(0, 27);
            layoutControlGroup1.Name = "layoutControlGroup1";
            layoutControlGroup1.Size = new System.Drawing.Size(476, 84);
            layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            layoutControlItem2.Control = apiKeyTextEdit;
            layoutControlItem2.Location = new System.Drawing.Point(0, 30);
            layoutControlItem2.Name = "layoutControlItem2";
            layoutControlItem2.Size = new System.Drawing.Size(452, 30);
            layoutControlItem2.Text = "API KEY:";
            layoutControlItem2.TextSize = new System.Drawing.Size(88, 19);
            // 
            // layoutControlItem1
            // 
            layoutControlItem1.Control = apiEndpointTextEdit;
            layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            layoutControlItem1.Name = "layoutControlItem1";
            layoutControlItem1.Size = new System.Drawing.Size(452, 30);
            layoutControlItem1.Text = "ENDPOINT URL:";
            layoutControlItem1.TextSize = new System.Drawing.Size(88, 19);
            // 
            // emptySpaceItem1
            // 
            emptySpaceItem1.AllowHotTrack = false;
            emptySpaceItem1.Location = new System.Drawing.Point(0, 112);
            emptySpaceItem1.Name = "emptySpaceItem1";
            emptySpaceItem1.Size = new System.Drawing.Size(476, 21);
            emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // XaznaSettingsForm
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(9F, 19F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(496, 181);
            Controls.Add(dataLayoutControl1);
            IconOptions.Icon = (System.Drawing.Icon)resources.GetObject("$this.IconOptions.Icon");
            Name = "XaznaSettingsForm";
            Text = "Настройки c Xazna";
            ((System.ComponentModel.ISupportInitialize)dataLayoutControl1).EndInit();
            dataLayoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)bindingSource1).EndInit();
            ((System.ComponentModel.ISupportInitialize)tableBindingSource).EndInit();
            ((System.ComponentModel.ISupportInitialize)apiEndpointTextEdit.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)apiKeyTextEdit.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)isActiveCheckEdit.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup2).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup3).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem19).EndInit();
            ((System.ComponentModel.ISupportInitialize)simpleSeparator2).EndInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem3).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem14).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup1).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem2).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem1).EndInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem1).EndInit();
            ResumeLayout(false);
        }
        private SimpleButton simpleButton1;
        private TextEdit apiEndpointTextEdit;
        private TextEdit apiKeyTextEdit;
        private CheckEdit isActiveCheckEdit;
        private LayoutControlGroup layoutControlGroup2;
        private LayoutControlGroup layoutControlGroup3;
        private LayoutControlItem layoutControlItem19;
        private SimpleSeparator simpleSeparator2;
        private EmptySpaceItem emptySpaceItem3;
        private LayoutControlItem layoutControlItem14;
        private LayoutControlGroup layoutControlGroup1;
        private LayoutControlItem layoutControlItem2;
        private LayoutControlItem layoutControlItem1;
        private EmptySpaceItem emptySpaceItem1;
        private DataLayoutControl dataLayoutControl1;
        private BindingSource tableBindingSource;
        private BindingSource bindingSource1;
        private DefaultLookAndFeel defaultLookAndFeel1;
        #endregion
    }
}
