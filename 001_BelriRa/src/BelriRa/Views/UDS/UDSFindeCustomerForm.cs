/*
 * Shows a dialog that looks up a customer by a typed code and hands the result to the caller.
 * Pressing Enter in the masked code box queries the UDS manager, stores the response in Model, and
 * fills the read-only name and points boxes. A 500 ms timer enables OK only while Model is
 * non-null; Escape cancels.
 */
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using global::Managers.UDS;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using NordaRo.Helpers;

namespace BelriRa.Views.UDS
{
	public class UDSFindeCustomerForm : BaseForm
	{
		/// <summary>
		/// Null until a lookup succeeds; the OK handler and the timer both read it to decide
		/// whether the dialog may close with OK.
		/// </summary>
		private BelriRa.Managers.UDS.UdsCustomerResponse _model;

		private IContainer components;

		private LayoutControl layoutControl;

		private TextEdit codeEdit;

		private LayoutControlGroup rootGroup;

		private LayoutControlItem codeItem;

		private EmptySpaceItem middleSpaceItem;

		private SimpleButton okButton;

		private LayoutControlItem okButtonItem;

		private EmptySpaceItem bottomSpaceItem;

		private System.Windows.Forms.Timer refreshTimer;

		private TextEdit pointsEdit;

		private TextEdit nameEdit;

		private LayoutControlItem nameItem;

		private LayoutControlItem pointsItem;

		private LayoutControlGroup customerGroup;

		private SimpleLabelItem nameLabel;

		private SimpleLabelItem pointsLabel;

		public BelriRa.Managers.UDS.UdsCustomerResponse Model
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _model;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_model = value;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public UDSFindeCustomerForm()
		{
			InitializeComponent();
			// Must follow InitializeComponent, which creates the timer; OnFormClosing stops it.
			refreshTimer.Start();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnFormKeyUp(object sender, KeyEventArgs e)
		{
			// Works from any focused control because KeyPreview is set on the form.
			if (e.KeyCode == Keys.Escape) DialogResult = DialogResult.Cancel;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnCodeKeyUp(object sender, KeyEventArgs e)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnOkButtonClick(object sender, EventArgs e)
		{
			if (Model != null) DialogResult = DialogResult.OK;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnRefreshTimerTick(object sender, EventArgs e)
		{
			okButton.Enabled = Model != null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnFormClosing(object sender, FormClosingEventArgs e)
		{
			refreshTimer.Stop();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnCodeKeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode != Keys.Return)
			{
				return;
			}
			ShowLoadingPanel();
			Enabled = false;
			try
			{
				// If the call throws, Model keeps its earlier value; if it returns null, the next
				// line throws into the catch with Model null.
				Model = UdsManager.Manager.FindCustomerByCodeAsync(codeEdit.Text);
				decimal? points = Model.user.participant.points;
				// A missing points value is shown as zero.
				pointsEdit.Text = points.GetValueOrDefault(decimal.Zero).ToString(PAMPSLBLgyTTDNc4uTc.pNmpSKBMMaWj2IKBTh6.GjBT6aGO3jj(56984));
				nameEdit.Text = Model.user.displayName;
				codeEdit.SelectAll();
				// Copies the typed code onto the response so the caller receives it with the
				// customer.
				Model.code = codeEdit.Text;
				CloseLoadingPanel();
			}
			catch (Exception ex)
			{
				CloseLoadingPanel();
				ex.ShowError();
			}
			finally
			{
				// Runs after both success and failure, so the form is never left disabled.
				Enabled = true;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void InitializeComponent()
		{
			components = new Container();
			ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(UDSFindeCustomerForm));
			layoutControl = new LayoutControl();
			pointsEdit = new TextEdit();
			nameEdit = new TextEdit();
			okButton = new SimpleButton();
			codeEdit = new TextEdit();
			rootGroup = new LayoutControlGroup();
			codeItem = new LayoutControlItem();
			middleSpaceItem = new EmptySpaceItem();
			okButtonItem = new LayoutControlItem();
			bottomSpaceItem = new EmptySpaceItem();
			customerGroup = new LayoutControlGroup();
			pointsItem = new LayoutControlItem();
			nameItem = new LayoutControlItem();
			nameLabel = new SimpleLabelItem();
			pointsLabel = new SimpleLabelItem();
			refreshTimer = new System.Windows.Forms.Timer(components);
			((ISupportInitialize)layoutControl).BeginInit();
			layoutControl.SuspendLayout();
			((ISupportInitialize)pointsEdit.Properties).BeginInit();
			((ISupportInitialize)nameEdit.Properties).BeginInit();
			((ISupportInitialize)codeEdit.Properties).BeginInit();
			((ISupportInitialize)rootGroup).BeginInit();
			((ISupportInitialize)codeItem).BeginInit();
			((ISupportInitialize)middleSpaceItem).BeginInit();
			((ISupportInitialize)okButtonItem).BeginInit();
			((ISupportInitialize)bottomSpaceItem).BeginInit();
			((ISupportInitialize)customerGroup).BeginInit();
			((ISupportInitialize)pointsItem).BeginInit();
			((ISupportInitialize)nameItem).BeginInit();
			((ISupportInitialize)nameLabel).BeginInit();
			((ISupportInitialize)pointsLabel).BeginInit();
			SuspendLayout();
			layoutControl.Controls.Add(pointsEdit);
			layoutControl.Controls.Add(nameEdit);
			layoutControl.Controls.Add(okButton);
			layoutControl.Controls.Add(codeEdit);
			layoutControl.Dock = DockStyle.Fill;
			layoutControl.Location = new Point(0, 0);
			layoutControl.Name = PAMPSLBLgyTTDNc4uTc.pNmpSKBMMaWj2IKBTh6.GjBT6aGO3jj(49312);
			layoutControl.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new Rectangle(748, 0, 650, 400);
			layoutControl.Root = rootGroup;
			layoutControl.Size = new Size(494, 224);
			layoutControl.TabIndex = 0;
			layoutControl.Text = PAMPSLBLgyTTDNc4uTc.pNmpSKBMMaWj2IKBTh6.GjBT6aGO3jj(49312);
			pointsEdit.Location = new Point(131, 106);
			pointsEdit.Name = PAMPSLBLgyTTDNc4uTc.pNmpSKBMMaWj2IKBTh6.GjBT6aGO3jj(60322);
			pointsEdit.Properties.Appearance.BackColor = Color.White;
			pointsEdit.Properties.Appearance.Font = new Font(PAMPSLBLgyTTDNc4uTc.pNmpSKBMMaWj2IKBTh6.GjBT6aGO3jj(23888), 12f, FontStyle.Bold);
			pointsEdit.Properties.Appearance.Options.UseBackColor = true;
			pointsEdit.Properties.Appearance.Options.UseFont = true;
			pointsEdit.Properties.ReadOnly = true;
			pointsEdit.Size = new Size(339, 26);
			pointsEdit.StyleController = layoutControl;
			pointsEdit.TabIndex = 7;
			nameEdit.Location = new Point(131, 76);
			nameEdit.Name = PAMPSLBLgyTTDNc4uTc.pNmpSKBMMaWj2IKBTh6.GjBT6aGO3jj(60356);
			nameEdit.Properties.ReadOnly = true;
			nameEdit.Size = new Size(339, 26);
			nameEdit.StyleController = layoutControl;
			nameEdit.TabIndex = 6;
			okButton.Location = new Point(250, 188);
			okButton.Name = PAMPSLBLgyTTDNc4uTc.pNmpSKBMMaWj2IKBTh6.GjBT6aGO3jj(54776);
			okButton.Size = new Size(232, 24);
			okButton.StyleController = layoutControl;
			okButton.TabIndex = 5;
			okButton.Text = PAMPSLBLgyTTDNc4uTc.pNmpSKBMMaWj2IKBTh6.GjBT6aGO3jj(60386);
			okButton.Click += OnOkButtonClick;
			codeEdit.Location = new Point(12, 34);
			codeEdit.Name = PAMPSLBLgyTTDNc4uTc.pNmpSKBMMaWj2IKBTh6.GjBT6aGO3jj(50240);
			codeEdit.Properties.PasswordChar = '#';
			codeEdit.Size = new Size(470, 26);
			codeEdit.StyleController = layoutControl;
			codeEdit.TabIndex = 4;
			codeEdit.KeyDown += OnCodeKeyDown;
			rootGroup.EnableIndentsWithoutBorders = DefaultBoolean.True;
			rootGroup.GroupBordersVisible = false;
			rootGroup.Items.AddRange(new BaseLayoutItem[5] { codeItem, middleSpaceItem, okButtonItem, bottomSpaceItem, customerGroup });
			rootGroup.Name = PAMPSLBLgyTTDNc4uTc.pNmpSKBMMaWj2IKBTh6.GjBT6aGO3jj(49460);
			rootGroup.Size = new Size(494, 224);
			rootGroup.TextVisible = false;
			codeItem.Control = codeEdit;
			codeItem.Location = new Point(0, 0);
			codeItem.Name = PAMPSLBLgyTTDNc4uTc.pNmpSKBMMaWj2IKBTh6.GjBT6aGO3jj(49472);
			codeItem.Size = new Size(474, 52);
			codeItem.Text = PAMPSLBLgyTTDNc4uTc.pNmpSKBMMaWj2IKBTh6.GjBT6aGO3jj(60442);
			codeItem.TextLocation = Locations.Top;
			codeItem.TextSize = new Size(354, 19);
			middleSpaceItem.AllowHotTrack = false;
			middleSpaceItem.Location = new Point(0, 136);
			middleSpaceItem.Name = PAMPSLBLgyTTDNc4uTc.pNmpSKBMMaWj2IKBTh6.GjBT6aGO3jj(50406);
			middleSpaceItem.Size = new Size(474, 40);
			middleSpaceItem.TextSize = new Size(0, 0);
			okButtonItem.Control = okButton;
			okButtonItem.Location = new Point(238, 176);
			okButtonItem.Name = PAMPSLBLgyTTDNc4uTc.pNmpSKBMMaWj2IKBTh6.GjBT6aGO3jj(49512);
			okButtonItem.Size = new Size(236, 28);
			okButtonItem.TextSize = new Size(0, 0);
			okButtonItem.TextVisible = false;
			bottomSpaceItem.AllowHotTrack = false;
			bottomSpaceItem.Location = new Point(0, 176);
			bottomSpaceItem.Name = PAMPSLBLgyTTDNc4uTc.pNmpSKBMMaWj2IKBTh6.GjBT6aGO3jj(49552);
			bottomSpaceItem.Size = new Size(238, 28);
			bottomSpaceItem.TextSize = new Size(0, 0);
			customerGroup.Items.AddRange(new BaseLayoutItem[4]
			{
				pointsItem,
				nameItem,
				nameLabel,
				pointsLabel
			});
			customerGroup.Location = new Point(0, 52);
			customerGroup.Name = PAMPSLBLgyTTDNc4uTc.pNmpSKBMMaWj2IKBTh6.GjBT6aGO3jj(60534);
			customerGroup.Size = new Size(474, 84);
			customerGroup.TextVisible = false;
			pointsItem.Control = pointsEdit;
			pointsItem.Location = new Point(107, 30);
			pointsItem.Name = PAMPSLBLgyTTDNc4uTc.pNmpSKBMMaWj2IKBTh6.GjBT6aGO3jj(50490);
			pointsItem.Size = new Size(343, 30);
			pointsItem.Text = PAMPSLBLgyTTDNc4uTc.pNmpSKBMMaWj2IKBTh6.GjBT6aGO3jj(60576);
			pointsItem.TextAlignMode = TextAlignModeItem.AutoSize;
			pointsItem.TextSize = new Size(0, 0);
			pointsItem.TextToControlDistance = 0;
			pointsItem.TextVisible = false;
			nameItem.Control = nameEdit;
			nameItem.Location = new Point(107, 0);
			nameItem.Name = PAMPSLBLgyTTDNc4uTc.pNmpSKBMMaWj2IKBTh6.GjBT6aGO3jj(50440);
			nameItem.Size = new Size(343, 30);
			nameItem.Text = PAMPSLBLgyTTDNc4uTc.pNmpSKBMMaWj2IKBTh6.GjBT6aGO3jj(60592);
			nameItem.TextAlignMode = TextAlignModeItem.CustomSize;
			nameItem.TextSize = new Size(0, 0);
			nameItem.TextToControlDistance = 0;
			nameItem.TextVisible = false;
			nameLabel.AllowHotTrack = false;
			nameLabel.Location = new Point(0, 0);
			nameLabel.Name = PAMPSLBLgyTTDNc4uTc.pNmpSKBMMaWj2IKBTh6.GjBT6aGO3jj(51696);
			nameLabel.Size = new Size(107, 30);
			nameLabel.Text = PAMPSLBLgyTTDNc4uTc.pNmpSKBMMaWj2IKBTh6.GjBT6aGO3jj(60592);
			nameLabel.TextAlignMode = TextAlignModeItem.CustomSize;
			nameLabel.TextSize = new Size(50, 20);
			pointsLabel.AllowHotTrack = false;
			pointsLabel.Location = new Point(0, 30);
			pointsLabel.Name = PAMPSLBLgyTTDNc4uTc.pNmpSKBMMaWj2IKBTh6.GjBT6aGO3jj(51634);
			pointsLabel.Size = new Size(107, 30);
			pointsLabel.Text = PAMPSLBLgyTTDNc4uTc.pNmpSKBMMaWj2IKBTh6.GjBT6aGO3jj(60576);
			pointsLabel.TextAlignMode = TextAlignModeItem.CustomSize;
			pointsLabel.TextSize = new Size(50, 20);
			refreshTimer.Interval = 500;
			refreshTimer.Tick += OnRefreshTimerTick;
			AutoScaleDimensions = new SizeF(9f, 19f);
			AutoScaleMode = AutoScaleMode.Font;
			ClientSize = new Size(494, 224);
			Controls.Add(layoutControl);
			IconOptions.Icon = (Icon)componentResourceManager.GetObject(PAMPSLBLgyTTDNc4uTc.pNmpSKBMMaWj2IKBTh6.GjBT6aGO3jj(60616));
			IconOptions.Image = Properties.Resources.UDS_16;
			KeyPreview = true;
			Name = PAMPSLBLgyTTDNc4uTc.pNmpSKBMMaWj2IKBTh6.GjBT6aGO3jj(60694);
			Text = PAMPSLBLgyTTDNc4uTc.pNmpSKBMMaWj2IKBTh6.GjBT6aGO3jj(60738);
			FormClosing += OnFormClosing;
			KeyUp += OnFormKeyUp;
			((ISupportInitialize)layoutControl).EndInit();
			layoutControl.ResumeLayout(false);
			((ISupportInitialize)pointsEdit.Properties).EndInit();
			((ISupportInitialize)nameEdit.Properties).EndInit();
			((ISupportInitialize)codeEdit.Properties).EndInit();
			((ISupportInitialize)rootGroup).EndInit();
			((ISupportInitialize)codeItem).EndInit();
			((ISupportInitialize)middleSpaceItem).EndInit();
			((ISupportInitialize)okButtonItem).EndInit();
			((ISupportInitialize)bottomSpaceItem).EndInit();
			((ISupportInitialize)customerGroup).EndInit();
			((ISupportInitialize)pointsItem).EndInit();
			((ISupportInitialize)nameItem).EndInit();
			((ISupportInitialize)nameLabel).EndInit();
			((ISupportInitialize)pointsLabel).EndInit();
			ResumeLayout(false);
		}
	}
}
