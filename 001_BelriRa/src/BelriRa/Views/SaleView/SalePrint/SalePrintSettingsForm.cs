/*
 * Edits receipt print settings. The constructor loads a SalePrintSetting and binds it through
 * sPrintSettingBindingSource to text editors for the header lines, footer, phone and logo caption;
 * the save button persists it and closes the form. The logo file path is either chosen in a file
 * dialog or cleared, and both ways write the setting and its editor. If saving throws, the error
 * is shown and the form stays open with its edits.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraDataLayout;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;
using NordaRo.Helpers;

namespace BelriRa.Views.SaleView.SalePrint
{
	public class SalePrintSettingsForm : BaseForm
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public SalePrintSettingsForm()
		{
			this.InitializeComponent();
			// InitializeComponent must run first. It points the binding source at the
			// SalePrintSetting type, and this assignment replaces that with the loaded instance
			// that the editors then read and write.
			this.curSetting = SalePrintSetting.LoadSettings();
			this.sPrintSettingBindingSource.DataSource = this.curSetting;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void simpleButton1_Click(object sender, EventArgs e)
		{
			try
			{
				this.curSetting.SaveSettings();
				base.Close();
			}
			catch (Exception ex)
			{
				ex.ShowError();
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void simpleButton3_Click(object sender, EventArgs e)
		{
			OpenFileDialog openFileDialog = new OpenFileDialog();
			bool flag = openFileDialog.ShowDialog() == DialogResult.OK;
			bool flag2 = flag;
			if (flag2)
			{
				// Writing both the setting and textEdit6 keeps them in step straight away.
				this.curSetting.CaptionLogoFileName = openFileDialog.FileName;
				this.textEdit6.Text = openFileDialog.FileName;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void simpleButton2_Click(object sender, EventArgs e)
		{
			this.textEdit6.Text = "";
			this.curSetting.CaptionLogoFileName = "";
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void Dispose(bool disposing)
		{
			// components owns the binding source, so disposing it here releases that too.
			bool flag = disposing && this.components != null;
			bool flag2 = flag;
			if (flag2)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void InitializeComponent()
		{
			this.components = new Container();
			ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(SalePrintSettingsForm));
			this.dataLayoutControl1 = new DataLayoutControl();
			this.simpleButton1 = new SimpleButton();
			this.textEdit1 = new TextEdit();
			this.sPrintSettingBindingSource = new BindingSource(this.components);
			this.textEdit2 = new TextEdit();
			this.textEdit3 = new TextEdit();
			this.textEdit4 = new TextEdit();
			this.textEdit5 = new TextEdit();
			this.textEdit7 = new TextEdit();
			this.layoutControlGroup1 = new LayoutControlGroup();
			this.layoutControlGroup2 = new LayoutControlGroup();
			this.layoutControlItem1 = new LayoutControlItem();
			this.layoutControlItem2 = new LayoutControlItem();
			this.layoutControlItem3 = new LayoutControlItem();
			this.layoutControlItem4 = new LayoutControlItem();
			this.layoutControlItem5 = new LayoutControlItem();
			this.layoutControlItem6 = new LayoutControlItem();
			this.emptySpaceItem1 = new EmptySpaceItem();
			this.emptySpaceItem3 = new EmptySpaceItem();
			this.layoutControlItem8 = new LayoutControlItem();
			this.textEdit6 = new TextEdit();
			this.layoutControlItem9 = new LayoutControlItem();
			this.simpleButton2 = new SimpleButton();
			this.layoutControlItem11 = new LayoutControlItem();
			this.simpleButton3 = new SimpleButton();
			this.layoutControlItem12 = new LayoutControlItem();
			((ISupportInitialize)this.dataLayoutControl1).BeginInit();
			this.dataLayoutControl1.SuspendLayout();
			((ISupportInitialize)this.textEdit1.Properties).BeginInit();
			((ISupportInitialize)this.sPrintSettingBindingSource).BeginInit();
			((ISupportInitialize)this.textEdit2.Properties).BeginInit();
			((ISupportInitialize)this.textEdit3.Properties).BeginInit();
			((ISupportInitialize)this.textEdit4.Properties).BeginInit();
			((ISupportInitialize)this.textEdit5.Properties).BeginInit();
			((ISupportInitialize)this.textEdit7.Properties).BeginInit();
			((ISupportInitialize)this.layoutControlGroup1).BeginInit();
			((ISupportInitialize)this.layoutControlGroup2).BeginInit();
			((ISupportInitialize)this.layoutControlItem1).BeginInit();
			((ISupportInitialize)this.layoutControlItem2).BeginInit();
			((ISupportInitialize)this.layoutControlItem3).BeginInit();
			((ISupportInitialize)this.layoutControlItem4).BeginInit();
			((ISupportInitialize)this.layoutControlItem5).BeginInit();
			((ISupportInitialize)this.layoutControlItem6).BeginInit();
			((ISupportInitialize)this.emptySpaceItem1).BeginInit();
			((ISupportInitialize)this.emptySpaceItem3).BeginInit();
			((ISupportInitialize)this.layoutControlItem8).BeginInit();
			((ISupportInitialize)this.textEdit6.Properties).BeginInit();
			((ISupportInitialize)this.layoutControlItem9).BeginInit();
			((ISupportInitialize)this.layoutControlItem11).BeginInit();
			((ISupportInitialize)this.layoutControlItem12).BeginInit();
			base.SuspendLayout();
			this.dataLayoutControl1.Controls.Add(this.simpleButton3);
			this.dataLayoutControl1.Controls.Add(this.simpleButton2);
			this.dataLayoutControl1.Controls.Add(this.simpleButton1);
			this.dataLayoutControl1.Controls.Add(this.textEdit1);
			this.dataLayoutControl1.Controls.Add(this.textEdit2);
			this.dataLayoutControl1.Controls.Add(this.textEdit3);
			this.dataLayoutControl1.Controls.Add(this.textEdit4);
			this.dataLayoutControl1.Controls.Add(this.textEdit5);
			this.dataLayoutControl1.Controls.Add(this.textEdit7);
			this.dataLayoutControl1.Controls.Add(this.textEdit6);
			this.dataLayoutControl1.DataSource = this.sPrintSettingBindingSource;
			this.dataLayoutControl1.Dock = DockStyle.Fill;
			this.dataLayoutControl1.Location = new Point(0, 0);
			this.dataLayoutControl1.Name = "dataLayoutControl1";
			this.dataLayoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new Rectangle?(new Rectangle(852, 0, 650, 400));
			this.dataLayoutControl1.Root = this.layoutControlGroup1;
			this.dataLayoutControl1.Size = new Size(569, 280);
			this.dataLayoutControl1.TabIndex = 0;
			this.dataLayoutControl1.Text = "dataLayoutControl1";
			this.simpleButton1.Location = new Point(432, 244);
			this.simpleButton1.Name = "simpleButton1";
			this.simpleButton1.Size = new Size(125, 24);
			this.simpleButton1.StyleController = this.dataLayoutControl1;
			this.simpleButton1.TabIndex = 9;
			this.simpleButton1.Text = "Сохранить";
			this.simpleButton1.Click += new EventHandler(this.simpleButton1_Click);
			this.textEdit1.DataBindings.Add(new Binding("EditValue", this.sPrintSettingBindingSource, "Header", true));
			this.textEdit1.Location = new Point(196, 72);
			this.textEdit1.Name = "textEdit1";
			this.textEdit1.Size = new Size(361, 26);
			this.textEdit1.StyleController = this.dataLayoutControl1;
			this.textEdit1.TabIndex = 4;
			this.sPrintSettingBindingSource.DataSource = typeof(SalePrintSetting);
			this.textEdit2.DataBindings.Add(new Binding("EditValue", this.sPrintSettingBindingSource, "OficcialName", true));
			this.textEdit2.Location = new Point(196, 102);
			this.textEdit2.Name = "textEdit2";
			this.textEdit2.Size = new Size(361, 26);
			this.textEdit2.StyleController = this.dataLayoutControl1;
			this.textEdit2.TabIndex = 5;
			this.textEdit3.DataBindings.Add(new Binding("EditValue", this.sPrintSettingBindingSource, "Address", true));
			this.textEdit3.Location = new Point(196, 132);
			this.textEdit3.Name = "textEdit3";
			this.textEdit3.Size = new Size(361, 26);
			this.textEdit3.StyleController = this.dataLayoutControl1;
			this.textEdit3.TabIndex = 6;
			this.textEdit4.DataBindings.Add(new Binding("EditValue", this.sPrintSettingBindingSource, "Footer", true));
			this.textEdit4.Location = new Point(196, 162);
			this.textEdit4.Name = "textEdit4";
			this.textEdit4.Size = new Size(361, 26);
			this.textEdit4.StyleController = this.dataLayoutControl1;
			this.textEdit4.TabIndex = 7;
			this.textEdit5.DataBindings.Add(new Binding("EditValue", this.sPrintSettingBindingSource, "PnoneNumber", true));
			this.textEdit5.Location = new Point(196, 192);
			this.textEdit5.Name = "textEdit5";
			this.textEdit5.Size = new Size(361, 26);
			this.textEdit5.StyleController = this.dataLayoutControl1;
			this.textEdit5.TabIndex = 8;
			this.textEdit7.DataBindings.Add(new Binding("EditValue", this.sPrintSettingBindingSource, "CaptionLogoText", true));
			this.textEdit7.Location = new Point(196, 42);
			this.textEdit7.Name = "textEdit7";
			this.textEdit7.Size = new Size(361, 26);
			this.textEdit7.StyleController = this.dataLayoutControl1;
			this.textEdit7.TabIndex = 11;
			this.layoutControlGroup1.EnableIndentsWithoutBorders = DefaultBoolean.True;
			this.layoutControlGroup1.GroupBordersVisible = false;
			this.layoutControlGroup1.Items.AddRange(new BaseLayoutItem[]
			{
				this.layoutControlGroup2
			});
			this.layoutControlGroup1.Name = "Root";
			this.layoutControlGroup1.Size = new Size(569, 280);
			this.layoutControlGroup1.TextVisible = false;
			this.layoutControlGroup2.AllowDrawBackground = false;
			this.layoutControlGroup2.GroupBordersVisible = false;
			this.layoutControlGroup2.Items.AddRange(new BaseLayoutItem[]
			{
				this.layoutControlItem1,
				this.layoutControlItem2,
				this.layoutControlItem3,
				this.layoutControlItem4,
				this.layoutControlItem5,
				this.layoutControlItem6,
				this.emptySpaceItem1,
				this.emptySpaceItem3,
				this.layoutControlItem8,
				this.layoutControlItem9,
				this.layoutControlItem11,
				this.layoutControlItem12
			});
			this.layoutControlGroup2.Location = new Point(0, 0);
			this.layoutControlGroup2.Name = "layoutControlGroup2";
			this.layoutControlGroup2.Size = new Size(549, 260);
			this.layoutControlItem1.Control = this.textEdit1;
			this.layoutControlItem1.Location = new Point(0, 60);
			this.layoutControlItem1.Name = "layoutControlItem1";
			this.layoutControlItem1.Size = new Size(549, 30);
			this.layoutControlItem1.Text = "Строка для надписи в верхней части чека 1";
			this.layoutControlItem1.TextSize = new Size(172, 19);
			this.layoutControlItem2.Control = this.textEdit2;
			this.layoutControlItem2.Location = new Point(0, 90);
			this.layoutControlItem2.Name = "layoutControlItem2";
			this.layoutControlItem2.Size = new Size(549, 30);
			this.layoutControlItem2.Text = "Строка для надписи в верхней части чека 2";
			this.layoutControlItem2.TextSize = new Size(172, 19);
			this.layoutControlItem3.Control = this.textEdit3;
			this.layoutControlItem3.Location = new Point(0, 120);
			this.layoutControlItem3.Name = "layoutControlItem3";
			this.layoutControlItem3.Size = new Size(549, 30);
			this.layoutControlItem3.Text = "Строка для надписи в верхней части чека 3";
			this.layoutControlItem3.TextSize = new Size(172, 19);
			this.layoutControlItem4.Control = this.textEdit4;
			this.layoutControlItem4.Location = new Point(0, 150);
			this.layoutControlItem4.Name = "layoutControlItem4";
			this.layoutControlItem4.Size = new Size(549, 30);
			this.layoutControlItem4.Text = "Строка для надписи в нижней части чека 1";
			this.layoutControlItem4.TextSize = new Size(172, 19);
			this.layoutControlItem5.Control = this.textEdit5;
			this.layoutControlItem5.Location = new Point(0, 180);
			this.layoutControlItem5.Name = "layoutControlItem5";
			this.layoutControlItem5.Size = new Size(549, 30);
			this.layoutControlItem5.Text = "Телефон";
			this.layoutControlItem5.TextSize = new Size(172, 19);
			this.layoutControlItem6.Control = this.simpleButton1;
			this.layoutControlItem6.Location = new Point(420, 232);
			this.layoutControlItem6.Name = "layoutControlItem6";
			this.layoutControlItem6.Size = new Size(129, 28);
			this.layoutControlItem6.TextSize = new Size(0, 0);
			this.layoutControlItem6.TextVisible = false;
			this.emptySpaceItem1.AllowHotTrack = false;
			this.emptySpaceItem1.Location = new Point(0, 210);
			this.emptySpaceItem1.Name = "emptySpaceItem1";
			this.emptySpaceItem1.Size = new Size(549, 22);
			this.emptySpaceItem1.TextSize = new Size(0, 0);
			this.emptySpaceItem3.AllowHotTrack = false;
			this.emptySpaceItem3.Location = new Point(0, 232);
			this.emptySpaceItem3.Name = "emptySpaceItem3";
			this.emptySpaceItem3.Size = new Size(420, 28);
			this.emptySpaceItem3.TextSize = new Size(0, 0);
			this.layoutControlItem8.Control = this.textEdit7;
			this.layoutControlItem8.Location = new Point(0, 30);
			this.layoutControlItem8.Name = "layoutControlItem8";
			this.layoutControlItem8.Size = new Size(549, 30);
			this.layoutControlItem8.Text = "Строка надписи для логотипа";
			this.layoutControlItem8.TextSize = new Size(172, 19);
			this.textEdit6.DataBindings.Add(new Binding("EditValue", this.sPrintSettingBindingSource, "CaptionLogoFileName", true));
			this.textEdit6.Location = new Point(196, 12);
			this.textEdit6.Name = "textEdit6";
			this.textEdit6.Size = new Size(283, 26);
			this.textEdit6.StyleController = this.dataLayoutControl1;
			this.textEdit6.TabIndex = 12;
			this.layoutControlItem9.Control = this.textEdit6;
			this.layoutControlItem9.Location = new Point(0, 0);
			this.layoutControlItem9.Name = "layoutControlItem9";
			this.layoutControlItem9.Size = new Size(471, 30);
			this.layoutControlItem9.Text = "Файл логотипа";
			this.layoutControlItem9.TextSize = new Size(172, 19);
			this.simpleButton2.Location = new Point(509, 12);
			this.simpleButton2.Name = "simpleButton2";
			this.simpleButton2.Size = new Size(48, 24);
			this.simpleButton2.StyleController = this.dataLayoutControl1;
			this.simpleButton2.TabIndex = 13;
			this.simpleButton2.Text = "...";
			this.simpleButton2.Click += new EventHandler(this.simpleButton3_Click);
			this.layoutControlItem11.Control = this.simpleButton2;
			this.layoutControlItem11.Location = new Point(497, 0);
			this.layoutControlItem11.Name = "layoutControlItem11";
			this.layoutControlItem11.Size = new Size(52, 30);
			this.layoutControlItem11.TextSize = new Size(0, 0);
			this.layoutControlItem11.TextVisible = false;
			this.simpleButton3.ImageOptions.Image = (Image)componentResourceManager.GetObject("simpleButton3.Image");
			this.simpleButton3.Location = new Point(483, 12);
			this.simpleButton3.Name = "simpleButton3";
			this.simpleButton3.Size = new Size(22, 22);
			this.simpleButton3.StyleController = this.dataLayoutControl1;
			this.simpleButton3.TabIndex = 14;
			this.simpleButton3.Click += new EventHandler(this.simpleButton2_Click);
			this.layoutControlItem12.Control = this.simpleButton3;
			this.layoutControlItem12.Location = new Point(471, 0);
			this.layoutControlItem12.Name = "layoutControlItem12";
			this.layoutControlItem12.Size = new Size(26, 30);
			this.layoutControlItem12.TextSize = new Size(0, 0);
			this.layoutControlItem12.TextVisible = false;
			base.AutoScaleDimensions = new SizeF(9f, 19f);
			base.AutoScaleMode = AutoScaleMode.Font;
			base.ClientSize = new Size(569, 280);
			base.Controls.Add(this.dataLayoutControl1);
			base.FormBorderStyle = FormBorderStyle.SizableToolWindow;
			base.IconOptions.Icon = (Icon)componentResourceManager.GetObject("$this.Icon");
			base.Name = "SalePrintSettingsForm";
			this.Text = "Настройки печати чека";
			((ISupportInitialize)this.dataLayoutControl1).EndInit();
			this.dataLayoutControl1.ResumeLayout(false);
			((ISupportInitialize)this.textEdit1.Properties).EndInit();
			((ISupportInitialize)this.sPrintSettingBindingSource).EndInit();
			((ISupportInitialize)this.textEdit2.Properties).EndInit();
			((ISupportInitialize)this.textEdit3.Properties).EndInit();
			((ISupportInitialize)this.textEdit4.Properties).EndInit();
			((ISupportInitialize)this.textEdit5.Properties).EndInit();
			((ISupportInitialize)this.textEdit7.Properties).EndInit();
			((ISupportInitialize)this.layoutControlGroup1).EndInit();
			((ISupportInitialize)this.layoutControlGroup2).EndInit();
			((ISupportInitialize)this.layoutControlItem1).EndInit();
			((ISupportInitialize)this.layoutControlItem2).EndInit();
			((ISupportInitialize)this.layoutControlItem3).EndInit();
			((ISupportInitialize)this.layoutControlItem4).EndInit();
			((ISupportInitialize)this.layoutControlItem5).EndInit();
			((ISupportInitialize)this.layoutControlItem6).EndInit();
			((ISupportInitialize)this.emptySpaceItem1).EndInit();
			((ISupportInitialize)this.emptySpaceItem3).EndInit();
			((ISupportInitialize)this.layoutControlItem8).EndInit();
			((ISupportInitialize)this.textEdit6.Properties).EndInit();
			((ISupportInitialize)this.layoutControlItem9).EndInit();
			((ISupportInitialize)this.layoutControlItem11).EndInit();
			((ISupportInitialize)this.layoutControlItem12).EndInit();
			base.ResumeLayout(false);
		}

		private SalePrintSetting curSetting;

		private IContainer components;

		private DataLayoutControl dataLayoutControl1;

		private LayoutControlGroup layoutControlGroup1;

		private BindingSource sPrintSettingBindingSource;

		private TextEdit textEdit1;

		private TextEdit textEdit2;

		private TextEdit textEdit3;

		private TextEdit textEdit4;

		private TextEdit textEdit5;

		private LayoutControlGroup layoutControlGroup2;

		private LayoutControlItem layoutControlItem1;

		private LayoutControlItem layoutControlItem2;

		private LayoutControlItem layoutControlItem3;

		private LayoutControlItem layoutControlItem4;

		private LayoutControlItem layoutControlItem5;

		private SimpleButton simpleButton1;

		private LayoutControlItem layoutControlItem6;

		private EmptySpaceItem emptySpaceItem1;

		private EmptySpaceItem emptySpaceItem3;

		private TextEdit textEdit7;

		private LayoutControlItem layoutControlItem8;

		private TextEdit textEdit6;

		private LayoutControlItem layoutControlItem9;

		private SimpleButton simpleButton3;

		private SimpleButton simpleButton2;

		private LayoutControlItem layoutControlItem11;

		private LayoutControlItem layoutControlItem12;
	}
}
