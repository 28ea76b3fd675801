/*
 * Shows the current Z report of a virtual POS and lets a permitted user open or close its shift
 * and print the report. InitializeComponent builds read-only fields and binds them through
 * viewModelBindingSource to a member of the view model chosen by modelBindingSource, so each Load
 * on the view model refreshes what is shown. Data loads when the form is shown. A 500 ms timer
 * keeps the open and close buttons in line with the shift times. Closing a shift reloads the data
 * and then prints through the fiscalization manager.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraDataLayout;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using NordaRo.Helpers;
using BelriRa.MELDEVIOFiscalization;
using static PAMPSLBLgyTTDNc4uTc.pNmpSKBMMaWj2IKBTh6;

namespace BelriRa.Views.VirtualPOS
{
	public class VirtualPosZReportForm : BaseForm
	{
		/// <summary>
		/// Checked once in the constructor and used again to get the manager that prints the
		/// report.
		/// </summary>
		private FiscalizationManagerFactory fiscalizationManagerFactory;
		private VirtualPosZReportViewModel viewModel;
		private IContainer components;
		private DataLayoutControl dataLayoutControl;
		private BindingSource modelBindingSource;
		private BindingSource viewModelBindingSource;
		private LayoutControlGroup rootGroup;
		private EmptySpaceItem bottomEmptySpaceItem;
		private TextEdit infoTextEdit1;
		private TextEdit firstGroupTextEdit1;
		private TextEdit infoTextEdit2;
		private TextEdit firstGroupTextEdit3;
		private TextEdit footerTextEdit1;
		private TextEdit firstGroupTextEdit2;
		private TextEdit footerTextEdit2;
		private TextEdit infoTextEdit3;
		private TextEdit secondGroupTextEdit1;
		private TextEdit secondGroupTextEdit2;
		private TextEdit secondGroupTextEdit4;
		private TextEdit infoTextEdit5;
		private TextEdit secondGroupTextEdit3;
		private TextEdit infoTextEdit4;
		private TextEdit firstGroupTextEdit4;
		private LayoutControlGroup mainGroup;
		private LayoutControlItem infoLayoutItem1;
		private LayoutControlItem firstGroupLayoutItem1;
		private LayoutControlItem infoLayoutItem2;
		private LayoutControlItem firstGroupLayoutItem3;
		private LayoutControlItem footerLayoutItem1;
		private LayoutControlItem firstGroupLayoutItem2;
		private LayoutControlItem footerLayoutItem2;
		private LayoutControlItem infoLayoutItem3;
		private LayoutControlItem secondGroupLayoutItem1;
		private LayoutControlItem secondGroupLayoutItem2;
		private LayoutControlItem secondGroupLayoutItem4;
		private LayoutControlItem infoLayoutItem5;
		private LayoutControlItem secondGroupLayoutItem3;
		private LayoutControlItem infoLayoutItem4;
		private LayoutControlItem firstGroupLayoutItem4;
		private System.Windows.Forms.Timer refreshTimer;
		private LayoutControlGroup firstTotalsGroup;
		private LayoutControlGroup secondTotalsGroup;
		private SimpleButton printZReportButton;
		private SimpleButton closeShiftButton;
		private SimpleButton openShiftButton;
		private LayoutControlItem openShiftLayoutItem;
		private LayoutControlItem closeShiftLayoutItem;
		private LayoutControlItem printZReportLayoutItem;
		private EmptySpaceItem buttonsEmptySpaceItem;
		private SimpleSeparator buttonsSeparator;

		public VirtualPosZReportForm()
		{
			fiscalizationManagerFactory = new FiscalizationManagerFactory();
			
			// This check runs before InitializeComponent, so when fiscalization is off the form
			// throws without creating any control.
			if (!fiscalizationManagerFactory.IsFiscalizationEnabled)
			{
				throw new Exception(GjBT6aGO3jj(57124));
			}
			InitializeComponent();
			viewModel = new VirtualPosZReportViewModel(this);
			// Replaces the type set in InitializeComponent with the live instance, which gives the
			// bound fields real data.
			viewModelBindingSource.DataSource = viewModel;
			// Both buttons use the same permission. Without it they stay disabled, since the timer
			// changes them only for a permitted user.
			openShiftButton.Enabled = UserPermisionManager.HasAccess(GjBT6aGO3jj(57276));
			closeShiftButton.Enabled = UserPermisionManager.HasAccess(GjBT6aGO3jj(57276));
		}

		private void RefreshTimer_Tick(object sender, EventArgs e)
		{
			if (UserPermisionManager.HasAccess(GjBT6aGO3jj(57276)))
			{
				// The flag is true when the shift is closed or was never opened, and then Open is
				// enabled. For example, openTime set and closeTime empty gives false, so only
				// Close is enabled. A null viewModel reads as both times empty.
				bool flag = !string.IsNullOrEmpty(viewModel?.Model.closeTime) || 
					(string.IsNullOrEmpty(viewModel?.Model.openTime) && string.IsNullOrEmpty(viewModel?.Model.closeTime));
				closeShiftButton.Enabled = !flag;
				openShiftButton.Enabled = flag;
			}
		}

		private void VirtualPosZReportForm_Shown(object sender, EventArgs e)
		{
			try
			{
				LoadData(new Action(viewModel.Load));
			}
			catch (Exception ex)
			{
				ex.ShowError();
			}
		}

		private void OpenShiftButton_Click(object sender, EventArgs e)
		{
			try
			{
				if (XtraMessageBox.Show(GjBT6aGO3jj(57318), GjBT6aGO3jj(57392), MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes)
				{
					viewModel.Open();
					LoadData(new Action(viewModel.Load));
				}
			}
			catch (Exception ex)
			{
				ex.ShowError();
			}
		}

		private void CloseShiftButton_Click(object sender, EventArgs e)
		{
			try
			{
				if (XtraMessageBox.Show(GjBT6aGO3jj(57410), GjBT6aGO3jj(57392), MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes)
				{
					// The loading panel stays up through Close and Load. The catch also closes it,
					// so a failure does not leave it showing.
					ShowLoadingPanel();
					viewModel.Close();
					viewModel.Load();
					CloseLoadingPanel();
					// The print handler reloads the view model once more before the manager
					// prints.
					printZReportButton.PerformClick();
				}
			}
			catch (Exception ex)
			{
				CloseLoadingPanel();
				ex.ShowError();
			}
		}

		private void PrintZReportButton_Click(object sender, EventArgs e)
		{
			try
			{
				// Reloads so the figures on the form are current when the report is printed.
				viewModel.Load();
				fiscalizationManagerFactory.GetManager().PrintCurrentZReport();
			}
			catch (Exception ex)
			{
				ex.ShowError();
			}
		}

		private void VirtualPosZReportForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			try
			{
				// Stops the timer as the form closes so no further tick changes the buttons.
				refreshTimer.Stop();
				refreshTimer.Dispose();
			}
			catch (Exception ex)
			{
				ex.ShowError();
			}
		}

		protected override void Dispose(bool disposing)
		{
			// components owns the timer and both binding sources created in InitializeComponent.
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Every text edit binds through modelBindingSource with formatting on and is read-only.
		/// The timer is enabled here, so it starts ticking once the form's message loop runs.
		/// </summary>
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			ComponentResourceManager resources = new ComponentResourceManager(typeof(VirtualPosZReportForm));
			dataLayoutControl = new DataLayoutControl();
			printZReportButton = new SimpleButton();
			closeShiftButton = new SimpleButton();
			openShiftButton = new SimpleButton();
			infoTextEdit1 = new TextEdit();
			firstGroupTextEdit1 = new TextEdit();
			infoTextEdit2 = new TextEdit();
			firstGroupTextEdit3 = new TextEdit();
			footerTextEdit1 = new TextEdit();
			firstGroupTextEdit2 = new TextEdit();
			footerTextEdit2 = new TextEdit();
			infoTextEdit3 = new TextEdit();
			secondGroupTextEdit1 = new TextEdit();
			secondGroupTextEdit2 = new TextEdit();
			secondGroupTextEdit4 = new TextEdit();
			infoTextEdit5 = new TextEdit();
			secondGroupTextEdit3 = new TextEdit();
			infoTextEdit4 = new TextEdit();
			firstGroupTextEdit4 = new TextEdit();
			rootGroup = new LayoutControlGroup();
			mainGroup = new LayoutControlGroup();
			infoLayoutItem1 = new LayoutControlItem();
			footerLayoutItem1 = new LayoutControlItem();
			bottomEmptySpaceItem = new EmptySpaceItem();
			firstTotalsGroup = new LayoutControlGroup();
			firstGroupLayoutItem3 = new LayoutControlItem();
			firstGroupLayoutItem2 = new LayoutControlItem();
			firstGroupLayoutItem1 = new LayoutControlItem();
			firstGroupLayoutItem4 = new LayoutControlItem();
			secondTotalsGroup = new LayoutControlGroup();
			secondGroupLayoutItem1 = new LayoutControlItem();
			secondGroupLayoutItem2 = new LayoutControlItem();
			secondGroupLayoutItem4 = new LayoutControlItem();
			secondGroupLayoutItem3 = new LayoutControlItem();
			infoLayoutItem2 = new LayoutControlItem();
			infoLayoutItem3 = new LayoutControlItem();
			footerLayoutItem2 = new LayoutControlItem();
			infoLayoutItem5 = new LayoutControlItem();
			infoLayoutItem4 = new LayoutControlItem();
			openShiftLayoutItem = new LayoutControlItem();
			closeShiftLayoutItem = new LayoutControlItem();
			printZReportLayoutItem = new LayoutControlItem();
			buttonsEmptySpaceItem = new EmptySpaceItem();
			buttonsSeparator = new SimpleSeparator();
			refreshTimer = new System.Windows.Forms.Timer(components);
			modelBindingSource = new BindingSource(components);
			viewModelBindingSource = new BindingSource(components);
			((ISupportInitialize)dataLayoutControl).BeginInit();
			((Control)dataLayoutControl).SuspendLayout();
			((ISupportInitialize)infoTextEdit1.Properties).BeginInit();
			((ISupportInitialize)firstGroupTextEdit1.Properties).BeginInit();
			((ISupportInitialize)infoTextEdit2.Properties).BeginInit();
			((ISupportInitialize)firstGroupTextEdit3.Properties).BeginInit();
			((ISupportInitialize)footerTextEdit1.Properties).BeginInit();
			((ISupportInitialize)firstGroupTextEdit2.Properties).BeginInit();
			((ISupportInitialize)footerTextEdit2.Properties).BeginInit();
			((ISupportInitialize)infoTextEdit3.Properties).BeginInit();
			((ISupportInitialize)secondGroupTextEdit1.Properties).BeginInit();
			((ISupportInitialize)secondGroupTextEdit2.Properties).BeginInit();
			((ISupportInitialize)secondGroupTextEdit4.Properties).BeginInit();
			((ISupportInitialize)infoTextEdit5.Properties).BeginInit();
			((ISupportInitialize)secondGroupTextEdit3.Properties).BeginInit();
			((ISupportInitialize)infoTextEdit4.Properties).BeginInit();
			((ISupportInitialize)firstGroupTextEdit4.Properties).BeginInit();
			((ISupportInitialize)rootGroup).BeginInit();
			((ISupportInitialize)mainGroup).BeginInit();
			((ISupportInitialize)infoLayoutItem1).BeginInit();
			((ISupportInitialize)footerLayoutItem1).BeginInit();
			((ISupportInitialize)bottomEmptySpaceItem).BeginInit();
			((ISupportInitialize)firstTotalsGroup).BeginInit();
			((ISupportInitialize)firstGroupLayoutItem3).BeginInit();
			((ISupportInitialize)firstGroupLayoutItem2).BeginInit();
			((ISupportInitialize)firstGroupLayoutItem1).BeginInit();
			((ISupportInitialize)firstGroupLayoutItem4).BeginInit();
			((ISupportInitialize)secondTotalsGroup).BeginInit();
			((ISupportInitialize)secondGroupLayoutItem1).BeginInit();
			((ISupportInitialize)secondGroupLayoutItem2).BeginInit();
			((ISupportInitialize)secondGroupLayoutItem4).BeginInit();
			((ISupportInitialize)secondGroupLayoutItem3).BeginInit();
			((ISupportInitialize)infoLayoutItem2).BeginInit();
			((ISupportInitialize)infoLayoutItem3).BeginInit();
			((ISupportInitialize)footerLayoutItem2).BeginInit();
			((ISupportInitialize)infoLayoutItem5).BeginInit();
			((ISupportInitialize)infoLayoutItem4).BeginInit();
			((ISupportInitialize)openShiftLayoutItem).BeginInit();
			((ISupportInitialize)closeShiftLayoutItem).BeginInit();
			((ISupportInitialize)printZReportLayoutItem).BeginInit();
			((ISupportInitialize)buttonsEmptySpaceItem).BeginInit();
			((ISupportInitialize)buttonsSeparator).BeginInit();
			((ISupportInitialize)modelBindingSource).BeginInit();
			((ISupportInitialize)viewModelBindingSource).BeginInit();
			SuspendLayout();
			dataLayoutControl.Controls.Add(printZReportButton);
			dataLayoutControl.Controls.Add(closeShiftButton);
			dataLayoutControl.Controls.Add(openShiftButton);
			dataLayoutControl.Controls.Add(infoTextEdit1);
			dataLayoutControl.Controls.Add(firstGroupTextEdit1);
			dataLayoutControl.Controls.Add(infoTextEdit2);
			dataLayoutControl.Controls.Add(firstGroupTextEdit3);
			dataLayoutControl.Controls.Add(footerTextEdit1);
			dataLayoutControl.Controls.Add(firstGroupTextEdit2);
			dataLayoutControl.Controls.Add(footerTextEdit2);
			dataLayoutControl.Controls.Add(infoTextEdit3);
			dataLayoutControl.Controls.Add(secondGroupTextEdit1);
			dataLayoutControl.Controls.Add(secondGroupTextEdit2);
			dataLayoutControl.Controls.Add(secondGroupTextEdit4);
			dataLayoutControl.Controls.Add(infoTextEdit5);
			dataLayoutControl.Controls.Add(secondGroupTextEdit3);
			dataLayoutControl.Controls.Add(infoTextEdit4);
			dataLayoutControl.Controls.Add(firstGroupTextEdit4);
			dataLayoutControl.DataSource = modelBindingSource;
			dataLayoutControl.Dock = DockStyle.Fill;
			dataLayoutControl.Location = new Point(0, 0);
			dataLayoutControl.Name = GjBT6aGO3jj(54706);
			dataLayoutControl.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new Rectangle(955, 185, 650, 400);
			dataLayoutControl.Root = rootGroup;
			dataLayoutControl.Size = new Size(522, 622);
			dataLayoutControl.TabIndex = 10;
			dataLayoutControl.Text = GjBT6aGO3jj(54706);
			printZReportButton.ImageOptions.Image = (Image)resources.GetObject(GjBT6aGO3jj(57484));
			printZReportButton.Location = new Point(251, 3);
			printZReportButton.MaximumSize = new Size(120, 0);
			printZReportButton.MinimumSize = new Size(120, 0);
			printZReportButton.Name = GjBT6aGO3jj(56244);
			printZReportButton.Size = new Size(120, 24);
			printZReportButton.StyleController = dataLayoutControl;
			printZReportButton.TabIndex = 23;
			printZReportButton.Text = GjBT6aGO3jj(57552);
			printZReportButton.Click += PrintZReportButton_Click;
			closeShiftButton.ImageOptions.Image = (Image)resources.GetObject(GjBT6aGO3jj(57568));
			closeShiftButton.Location = new Point(127, 3);
			closeShiftButton.MaximumSize = new Size(120, 0);
			closeShiftButton.MinimumSize = new Size(120, 0);
			closeShiftButton.Name = GjBT6aGO3jj(54746);
			closeShiftButton.Size = new Size(120, 24);
			closeShiftButton.StyleController = dataLayoutControl;
			closeShiftButton.TabIndex = 22;
			closeShiftButton.Text = GjBT6aGO3jj(53780);
			closeShiftButton.Click += CloseShiftButton_Click;
			openShiftButton.ImageOptions.Image = (Image)resources.GetObject(GjBT6aGO3jj(57636));
			openShiftButton.Location = new Point(3, 3);
			openShiftButton.MaximumSize = new Size(120, 0);
			openShiftButton.MinimumSize = new Size(120, 0);
			openShiftButton.Name = GjBT6aGO3jj(54776);
			openShiftButton.Size = new Size(120, 24);
			openShiftButton.StyleController = dataLayoutControl;
			openShiftButton.TabIndex = 21;
			openShiftButton.Text = GjBT6aGO3jj(57704);
			openShiftButton.Click += OpenShiftButton_Click;
			infoTextEdit1.DataBindings.Add(new Binding(GjBT6aGO3jj(54806), modelBindingSource, GjBT6aGO3jj(57722), true));
			infoTextEdit1.Location = new Point(171, 37);
			infoTextEdit1.Name = GjBT6aGO3jj(57738);
			infoTextEdit1.Properties.Appearance.Options.UseTextOptions = true;
			infoTextEdit1.Properties.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
			infoTextEdit1.Properties.Mask.UseMaskAsDisplayFormat = true;
			infoTextEdit1.Properties.MaskSettings.Set(GjBT6aGO3jj(57770), typeof(DevExpress.Data.Mask.NumericMaskManager));
			infoTextEdit1.Properties.MaskSettings.Set(GjBT6aGO3jj(57804), GjBT6aGO3jj(57816));
			infoTextEdit1.Properties.ReadOnly = true;
			infoTextEdit1.Size = new Size(348, 26);
			infoTextEdit1.StyleController = dataLayoutControl;
			infoTextEdit1.TabIndex = 5;
			firstGroupTextEdit1.DataBindings.Add(new Binding(GjBT6aGO3jj(54806), modelBindingSource, GjBT6aGO3jj(57824), true));
			firstGroupTextEdit1.Location = new Point(183, 224);
			firstGroupTextEdit1.Name = GjBT6aGO3jj(57868);
			firstGroupTextEdit1.Properties.Appearance.Options.UseTextOptions = true;
			firstGroupTextEdit1.Properties.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
			firstGroupTextEdit1.Properties.DisplayFormat.FormatString = GjBT6aGO3jj(56984);
			firstGroupTextEdit1.Properties.DisplayFormat.FormatType = FormatType.Numeric;
			firstGroupTextEdit1.Properties.Mask.UseMaskAsDisplayFormat = true;
			firstGroupTextEdit1.Properties.MaskSettings.Set(GjBT6aGO3jj(57770), typeof(DevExpress.Data.Mask.NumericMaskManager));
			firstGroupTextEdit1.Properties.MaskSettings.Set(GjBT6aGO3jj(57804), GjBT6aGO3jj(57914));
			firstGroupTextEdit1.Properties.ReadOnly = true;
			firstGroupTextEdit1.Size = new Size(324, 26);
			firstGroupTextEdit1.StyleController = dataLayoutControl;
			firstGroupTextEdit1.TabIndex = 7;
			infoTextEdit2.DataBindings.Add(new Binding(GjBT6aGO3jj(54806), modelBindingSource, GjBT6aGO3jj(57922), true));
			infoTextEdit2.Location = new Point(171, 67);
			infoTextEdit2.Name = GjBT6aGO3jj(57942);
			infoTextEdit2.Properties.ReadOnly = true;
			infoTextEdit2.Size = new Size(348, 26);
			infoTextEdit2.StyleController = dataLayoutControl;
			infoTextEdit2.TabIndex = 8;
			firstGroupTextEdit3.DataBindings.Add(new Binding(GjBT6aGO3jj(54806), modelBindingSource, GjBT6aGO3jj(57978), true));
			firstGroupTextEdit3.Location = new Point(183, 284);
			firstGroupTextEdit3.Name = GjBT6aGO3jj(58020);
			firstGroupTextEdit3.Properties.Appearance.Options.UseTextOptions = true;
			firstGroupTextEdit3.Properties.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
			firstGroupTextEdit3.Properties.DisplayFormat.FormatType = FormatType.Numeric;
			firstGroupTextEdit3.Properties.Mask.UseMaskAsDisplayFormat = true;
			firstGroupTextEdit3.Properties.MaskSettings.Set(GjBT6aGO3jj(57770), typeof(DevExpress.Data.Mask.NumericMaskManager));
			firstGroupTextEdit3.Properties.MaskSettings.Set(GjBT6aGO3jj(57804), GjBT6aGO3jj(57914));
			firstGroupTextEdit3.Properties.ReadOnly = true;
			firstGroupTextEdit3.Size = new Size(324, 26);
			firstGroupTextEdit3.StyleController = dataLayoutControl;
			firstGroupTextEdit3.TabIndex = 9;
			footerTextEdit1.DataBindings.Add(new Binding(GjBT6aGO3jj(54806), modelBindingSource, GjBT6aGO3jj(58064), true));
			footerTextEdit1.Location = new Point(171, 525);
			footerTextEdit1.Name = GjBT6aGO3jj(58094);
			footerTextEdit1.Properties.ReadOnly = true;
			footerTextEdit1.Size = new Size(348, 26);
			footerTextEdit1.StyleController = dataLayoutControl;
			footerTextEdit1.TabIndex = 10;
			firstGroupTextEdit2.DataBindings.Add(new Binding(GjBT6aGO3jj(54806), modelBindingSource, GjBT6aGO3jj(58140), true));
			firstGroupTextEdit2.Location = new Point(183, 254);
			firstGroupTextEdit2.Name = GjBT6aGO3jj(58184);
			firstGroupTextEdit2.Properties.Appearance.Options.UseTextOptions = true;
			firstGroupTextEdit2.Properties.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
			firstGroupTextEdit2.Properties.DisplayFormat.FormatString = GjBT6aGO3jj(56984);
			firstGroupTextEdit2.Properties.DisplayFormat.FormatType = FormatType.Numeric;
			firstGroupTextEdit2.Properties.Mask.UseMaskAsDisplayFormat = true;
			firstGroupTextEdit2.Properties.MaskSettings.Set(GjBT6aGO3jj(57770), typeof(DevExpress.Data.Mask.NumericMaskManager));
			firstGroupTextEdit2.Properties.MaskSettings.Set(GjBT6aGO3jj(57804), GjBT6aGO3jj(57914));
			firstGroupTextEdit2.Properties.ReadOnly = true;
			firstGroupTextEdit2.Size = new Size(324, 26);
			firstGroupTextEdit2.StyleController = dataLayoutControl;
			firstGroupTextEdit2.TabIndex = 11;
			footerTextEdit2.DataBindings.Add(new Binding(GjBT6aGO3jj(54806), modelBindingSource, GjBT6aGO3jj(58230), true));
			footerTextEdit2.Location = new Point(171, 555);
			footerTextEdit2.Name = GjBT6aGO3jj(58254);
			footerTextEdit2.Properties.ReadOnly = true;
			footerTextEdit2.Size = new Size(348, 26);
			footerTextEdit2.StyleController = dataLayoutControl;
			footerTextEdit2.TabIndex = 12;
			infoTextEdit3.DataBindings.Add(new Binding(GjBT6aGO3jj(54806), modelBindingSource, GjBT6aGO3jj(58294), true));
			infoTextEdit3.Location = new Point(171, 97);
			infoTextEdit3.Name = GjBT6aGO3jj(58316);
			infoTextEdit3.Properties.ReadOnly = true;
			infoTextEdit3.Size = new Size(348, 26);
			infoTextEdit3.StyleController = dataLayoutControl;
			infoTextEdit3.TabIndex = 13;
			secondGroupTextEdit1.DataBindings.Add(new Binding(GjBT6aGO3jj(54806), modelBindingSource, GjBT6aGO3jj(58354), true));
			secondGroupTextEdit1.Location = new Point(183, 393);
			secondGroupTextEdit1.Name = GjBT6aGO3jj(58402);
			secondGroupTextEdit1.Properties.Appearance.Options.UseTextOptions = true;
			secondGroupTextEdit1.Properties.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
			secondGroupTextEdit1.Properties.Mask.UseMaskAsDisplayFormat = true;
			secondGroupTextEdit1.Properties.MaskSettings.Set(GjBT6aGO3jj(57770), typeof(DevExpress.Data.Mask.NumericMaskManager));
			secondGroupTextEdit1.Properties.MaskSettings.Set(GjBT6aGO3jj(57804), GjBT6aGO3jj(57914));
			secondGroupTextEdit1.Properties.ReadOnly = true;
			secondGroupTextEdit1.Size = new Size(324, 26);
			secondGroupTextEdit1.StyleController = dataLayoutControl;
			secondGroupTextEdit1.TabIndex = 14;
			secondGroupTextEdit2.DataBindings.Add(new Binding(GjBT6aGO3jj(54806), modelBindingSource, GjBT6aGO3jj(58452), true));
			secondGroupTextEdit2.Location = new Point(183, 423);
			secondGroupTextEdit2.Name = GjBT6aGO3jj(58500);
			secondGroupTextEdit2.Properties.Appearance.Options.UseTextOptions = true;
			secondGroupTextEdit2.Properties.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
			secondGroupTextEdit2.Properties.Mask.UseMaskAsDisplayFormat = true;
			secondGroupTextEdit2.Properties.MaskSettings.Set(GjBT6aGO3jj(57770), typeof(DevExpress.Data.Mask.NumericMaskManager));
			secondGroupTextEdit2.Properties.MaskSettings.Set(GjBT6aGO3jj(57804), GjBT6aGO3jj(57914));
			secondGroupTextEdit2.Properties.ReadOnly = true;
			secondGroupTextEdit2.Size = new Size(324, 26);
			secondGroupTextEdit2.StyleController = dataLayoutControl;
			secondGroupTextEdit2.TabIndex = 15;
			secondGroupTextEdit4.DataBindings.Add(new Binding(GjBT6aGO3jj(54806), modelBindingSource, GjBT6aGO3jj(58550), true));
			secondGroupTextEdit4.Location = new Point(183, 483);
			secondGroupTextEdit4.Name = GjBT6aGO3jj(58586);
			secondGroupTextEdit4.Properties.Appearance.Options.UseTextOptions = true;
			secondGroupTextEdit4.Properties.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
			secondGroupTextEdit4.Properties.Mask.UseMaskAsDisplayFormat = true;
			secondGroupTextEdit4.Properties.MaskSettings.Set(GjBT6aGO3jj(57770), typeof(DevExpress.Data.Mask.NumericMaskManager));
			secondGroupTextEdit4.Properties.MaskSettings.Set(GjBT6aGO3jj(57804), GjBT6aGO3jj(57816));
			secondGroupTextEdit4.Properties.ReadOnly = true;
			secondGroupTextEdit4.Size = new Size(324, 26);
			secondGroupTextEdit4.StyleController = dataLayoutControl;
			secondGroupTextEdit4.TabIndex = 16;
			infoTextEdit5.DataBindings.Add(new Binding(GjBT6aGO3jj(54806), modelBindingSource, GjBT6aGO3jj(58638), true));
			infoTextEdit5.Location = new Point(171, 157);
			infoTextEdit5.Name = GjBT6aGO3jj(58670);
			infoTextEdit5.Properties.ReadOnly = true;
			infoTextEdit5.Size = new Size(348, 26);
			infoTextEdit5.StyleController = dataLayoutControl;
			infoTextEdit5.TabIndex = 17;
			secondGroupTextEdit3.DataBindings.Add(new Binding(GjBT6aGO3jj(54806), modelBindingSource, GjBT6aGO3jj(58718), true));
			secondGroupTextEdit3.Location = new Point(183, 453);
			secondGroupTextEdit3.Name = GjBT6aGO3jj(58764);
			secondGroupTextEdit3.Properties.Appearance.Options.UseTextOptions = true;
			secondGroupTextEdit3.Properties.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
			secondGroupTextEdit3.Properties.Mask.UseMaskAsDisplayFormat = true;
			secondGroupTextEdit3.Properties.MaskSettings.Set(GjBT6aGO3jj(57770), typeof(DevExpress.Data.Mask.NumericMaskManager));
			secondGroupTextEdit3.Properties.MaskSettings.Set(GjBT6aGO3jj(57804), GjBT6aGO3jj(57914));
			secondGroupTextEdit3.Properties.ReadOnly = true;
			secondGroupTextEdit3.Size = new Size(324, 26);
			secondGroupTextEdit3.StyleController = dataLayoutControl;
			secondGroupTextEdit3.TabIndex = 18;
			infoTextEdit4.DataBindings.Add(new Binding(GjBT6aGO3jj(54806), modelBindingSource, GjBT6aGO3jj(58812), true));
			infoTextEdit4.Location = new Point(171, 127);
			infoTextEdit4.Name = GjBT6aGO3jj(58846);
			infoTextEdit4.Properties.ReadOnly = true;
			infoTextEdit4.Size = new Size(348, 26);
			infoTextEdit4.StyleController = dataLayoutControl;
			infoTextEdit4.TabIndex = 19;
			firstGroupTextEdit4.DataBindings.Add(new Binding(GjBT6aGO3jj(54806), modelBindingSource, GjBT6aGO3jj(58896), true));
			firstGroupTextEdit4.Location = new Point(183, 314);
			firstGroupTextEdit4.Name = GjBT6aGO3jj(58928);
			firstGroupTextEdit4.Properties.Appearance.Options.UseTextOptions = true;
			firstGroupTextEdit4.Properties.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
			firstGroupTextEdit4.Properties.Mask.UseMaskAsDisplayFormat = true;
			firstGroupTextEdit4.Properties.MaskSettings.Set(GjBT6aGO3jj(57770), typeof(DevExpress.Data.Mask.NumericMaskManager));
			firstGroupTextEdit4.Properties.MaskSettings.Set(GjBT6aGO3jj(57804), GjBT6aGO3jj(57816));
			firstGroupTextEdit4.Properties.ReadOnly = true;
			firstGroupTextEdit4.Size = new Size(324, 26);
			firstGroupTextEdit4.StyleController = dataLayoutControl;
			firstGroupTextEdit4.TabIndex = 20;
			rootGroup.EnableIndentsWithoutBorders = DefaultBoolean.True;
			rootGroup.GroupBordersVisible = false;
			rootGroup.Items.AddRange(new BaseLayoutItem[1]
			{
				mainGroup
			});
			rootGroup.Name = GjBT6aGO3jj(49460);
			rootGroup.Padding = new DevExpress.XtraLayout.Utils.Padding(1);
			rootGroup.Size = new Size(522, 622);
			rootGroup.TextVisible = false;
			mainGroup.AllowDrawBackground = false;
			mainGroup.GroupBordersVisible = false;
			mainGroup.Items.AddRange(new BaseLayoutItem[15]
			{
				infoLayoutItem1,
				footerLayoutItem1,
				bottomEmptySpaceItem,
				firstTotalsGroup,
				secondTotalsGroup,
				infoLayoutItem2,
				infoLayoutItem3,
				footerLayoutItem2,
				infoLayoutItem5,
				infoLayoutItem4,
				openShiftLayoutItem,
				closeShiftLayoutItem,
				printZReportLayoutItem,
				buttonsEmptySpaceItem,
				buttonsSeparator
			});
			mainGroup.Location = new Point(0, 0);
			mainGroup.Name = GjBT6aGO3jj(55392);
			mainGroup.Size = new Size(520, 620);
			infoLayoutItem1.Control = infoTextEdit1;
			infoLayoutItem1.Location = new Point(0, 34);
			infoLayoutItem1.Name = GjBT6aGO3jj(58976);
			infoLayoutItem1.Size = new Size(520, 30);
			infoLayoutItem1.Text = GjBT6aGO3jj(59006);
			infoLayoutItem1.TextSize = new Size(156, 19);
			footerLayoutItem1.Control = footerTextEdit1;
			footerLayoutItem1.Location = new Point(0, 522);
			footerLayoutItem1.Name = GjBT6aGO3jj(59034);
			footerLayoutItem1.Size = new Size(520, 30);
			footerLayoutItem1.Text = GjBT6aGO3jj(59078);
			footerLayoutItem1.TextSize = new Size(156, 19);
			bottomEmptySpaceItem.AllowHotTrack = false;
			bottomEmptySpaceItem.Location = new Point(0, 582);
			bottomEmptySpaceItem.Name = GjBT6aGO3jj(50406);
			bottomEmptySpaceItem.Size = new Size(520, 38);
			bottomEmptySpaceItem.TextSize = new Size(0, 0);
			firstTotalsGroup.Items.AddRange(new BaseLayoutItem[4]
			{
				firstGroupLayoutItem3,
				firstGroupLayoutItem2,
				firstGroupLayoutItem1,
				firstGroupLayoutItem4
			});
			firstTotalsGroup.Location = new Point(0, 184);
			firstTotalsGroup.Name = GjBT6aGO3jj(55488);
			firstTotalsGroup.Size = new Size(520, 169);
			firstTotalsGroup.Text = GjBT6aGO3jj(59120);
			firstGroupLayoutItem3.Control = firstGroupTextEdit3;
			firstGroupLayoutItem3.Location = new Point(0, 60);
			firstGroupLayoutItem3.Name = GjBT6aGO3jj(59138);
			firstGroupLayoutItem3.Size = new Size(496, 30);
			firstGroupLayoutItem3.Text = GjBT6aGO3jj(59180);
			firstGroupLayoutItem3.TextSize = new Size(156, 19);
			firstGroupLayoutItem2.Control = firstGroupTextEdit2;
			firstGroupLayoutItem2.Location = new Point(0, 30);
			firstGroupLayoutItem2.Name = GjBT6aGO3jj(59202);
			firstGroupLayoutItem2.Size = new Size(496, 30);
			firstGroupLayoutItem2.Text = GjBT6aGO3jj(59246);
			firstGroupLayoutItem2.TextSize = new Size(156, 19);
			firstGroupLayoutItem1.Control = firstGroupTextEdit1;
			firstGroupLayoutItem1.Location = new Point(0, 0);
			firstGroupLayoutItem1.Name = GjBT6aGO3jj(59274);
			firstGroupLayoutItem1.Size = new Size(496, 30);
			firstGroupLayoutItem1.Text = GjBT6aGO3jj(59318);
			firstGroupLayoutItem1.TextSize = new Size(156, 19);
			firstGroupLayoutItem4.Control = firstGroupTextEdit4;
			firstGroupLayoutItem4.Location = new Point(0, 90);
			firstGroupLayoutItem4.Name = GjBT6aGO3jj(59338);
			firstGroupLayoutItem4.Size = new Size(496, 30);
			firstGroupLayoutItem4.Text = GjBT6aGO3jj(59384);
			firstGroupLayoutItem4.TextSize = new Size(156, 19);
			secondTotalsGroup.Items.AddRange(new BaseLayoutItem[4]
			{
				secondGroupLayoutItem1,
				secondGroupLayoutItem2,
				secondGroupLayoutItem4,
				secondGroupLayoutItem3
			});
			secondTotalsGroup.Location = new Point(0, 353);
			secondTotalsGroup.Name = GjBT6aGO3jj(59414);
			secondTotalsGroup.Size = new Size(520, 169);
			secondTotalsGroup.Text = GjBT6aGO3jj(59456);
			secondGroupLayoutItem1.Control = secondGroupTextEdit1;
			secondGroupLayoutItem1.Location = new Point(0, 0);
			secondGroupLayoutItem1.Name = GjBT6aGO3jj(59474);
			secondGroupLayoutItem1.Size = new Size(496, 30);
			secondGroupLayoutItem1.Text = GjBT6aGO3jj(59318);
			secondGroupLayoutItem1.TextSize = new Size(156, 19);
			secondGroupLayoutItem2.Control = secondGroupTextEdit2;
			secondGroupLayoutItem2.Location = new Point(0, 30);
			secondGroupLayoutItem2.Name = GjBT6aGO3jj(59522);
			secondGroupLayoutItem2.Size = new Size(496, 30);
			secondGroupLayoutItem2.Text = GjBT6aGO3jj(59246);
			secondGroupLayoutItem2.TextSize = new Size(156, 19);
			secondGroupLayoutItem4.Control = secondGroupTextEdit4;
			secondGroupLayoutItem4.Location = new Point(0, 90);
			secondGroupLayoutItem4.Name = GjBT6aGO3jj(59570);
			secondGroupLayoutItem4.Size = new Size(496, 30);
			secondGroupLayoutItem4.Text = GjBT6aGO3jj(59620);
			secondGroupLayoutItem4.TextSize = new Size(156, 19);
			secondGroupLayoutItem3.Control = secondGroupTextEdit3;
			secondGroupLayoutItem3.Location = new Point(0, 60);
			secondGroupLayoutItem3.Name = GjBT6aGO3jj(59654);
			secondGroupLayoutItem3.Size = new Size(496, 30);
			secondGroupLayoutItem3.Text = GjBT6aGO3jj(59180);
			secondGroupLayoutItem3.TextSize = new Size(156, 19);
			infoLayoutItem2.Control = infoTextEdit2;
			infoLayoutItem2.Location = new Point(0, 64);
			infoLayoutItem2.Name = GjBT6aGO3jj(59700);
			infoLayoutItem2.Size = new Size(520, 30);
			infoLayoutItem2.Text = GjBT6aGO3jj(59734);
			infoLayoutItem2.TextSize = new Size(156, 19);
			infoLayoutItem3.Control = infoTextEdit3;
			infoLayoutItem3.Location = new Point(0, 94);
			infoLayoutItem3.Name = GjBT6aGO3jj(59766);
			infoLayoutItem3.Size = new Size(520, 30);
			infoLayoutItem3.Text = GjBT6aGO3jj(59802);
			infoLayoutItem3.TextSize = new Size(156, 19);
			footerLayoutItem2.Control = footerTextEdit2;
			footerLayoutItem2.Location = new Point(0, 552);
			footerLayoutItem2.Name = GjBT6aGO3jj(59834);
			footerLayoutItem2.Size = new Size(520, 30);
			footerLayoutItem2.Text = GjBT6aGO3jj(59872);
			footerLayoutItem2.TextSize = new Size(156, 19);
			infoLayoutItem5.Control = infoTextEdit5;
			infoLayoutItem5.Location = new Point(0, 154);
			infoLayoutItem5.Name = GjBT6aGO3jj(59910);
			infoLayoutItem5.Size = new Size(520, 30);
			infoLayoutItem5.Text = GjBT6aGO3jj(59956);
			infoLayoutItem5.TextSize = new Size(156, 19);
			infoLayoutItem4.Control = infoTextEdit4;
			infoLayoutItem4.Location = new Point(0, 124);
			infoLayoutItem4.Name = GjBT6aGO3jj(59986);
			infoLayoutItem4.Size = new Size(520, 30);
			infoLayoutItem4.Text = GjBT6aGO3jj(60034);
			infoLayoutItem4.TextSize = new Size(156, 19);
			openShiftLayoutItem.Control = openShiftButton;
			openShiftLayoutItem.Location = new Point(0, 0);
			openShiftLayoutItem.Name = GjBT6aGO3jj(49472);
			openShiftLayoutItem.Size = new Size(124, 28);
			openShiftLayoutItem.TextSize = new Size(0, 0);
			openShiftLayoutItem.TextVisible = false;
			closeShiftLayoutItem.Control = closeShiftButton;
			closeShiftLayoutItem.Location = new Point(124, 0);
			closeShiftLayoutItem.Name = GjBT6aGO3jj(49512);
			closeShiftLayoutItem.Size = new Size(124, 28);
			closeShiftLayoutItem.TextSize = new Size(0, 0);
			closeShiftLayoutItem.TextVisible = false;
			printZReportLayoutItem.Control = printZReportButton;
			printZReportLayoutItem.Location = new Point(248, 0);
			printZReportLayoutItem.Name = GjBT6aGO3jj(50440);
			printZReportLayoutItem.Size = new Size(124, 28);
			printZReportLayoutItem.TextSize = new Size(0, 0);
			printZReportLayoutItem.TextVisible = false;
			buttonsEmptySpaceItem.AllowHotTrack = false;
			buttonsEmptySpaceItem.Location = new Point(372, 0);
			buttonsEmptySpaceItem.Name = GjBT6aGO3jj(49552);
			buttonsEmptySpaceItem.Size = new Size(148, 28);
			buttonsEmptySpaceItem.TextSize = new Size(0, 0);
			buttonsSeparator.AllowHotTrack = false;
			buttonsSeparator.Location = new Point(0, 28);
			buttonsSeparator.Name = GjBT6aGO3jj(49586);
			buttonsSeparator.Size = new Size(520, 6);
			buttonsSeparator.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 5);
			refreshTimer.Enabled = true;
			refreshTimer.Interval = 500;
			refreshTimer.Tick += RefreshTimer_Tick;
			modelBindingSource.DataMember = GjBT6aGO3jj(60058);
			modelBindingSource.DataSource = viewModelBindingSource;
			viewModelBindingSource.DataSource = typeof(VirtualPosZReportViewModel);
			base.AutoScaleDimensions = new SizeF(9f, 19f);
			base.AutoScaleMode = AutoScaleMode.Font;
			base.ClientSize = new Size(522, 622);
			base.Controls.Add(dataLayoutControl);
			DataBindings.Add(new Binding(GjBT6aGO3jj(51532), viewModelBindingSource, GjBT6aGO3jj(60072), true));
			base.IconOptions.Icon = (Icon)resources.GetObject(GjBT6aGO3jj(60086));
			base.Name = GjBT6aGO3jj(60166);
			Text = GjBT6aGO3jj(60212);
			base.FormClosing += VirtualPosZReportForm_FormClosing;
			base.Shown += VirtualPosZReportForm_Shown;
			((ISupportInitialize)dataLayoutControl).EndInit();
			((Control)dataLayoutControl).ResumeLayout(false);
			((ISupportInitialize)infoTextEdit1.Properties).EndInit();
			((ISupportInitialize)firstGroupTextEdit1.Properties).EndInit();
			((ISupportInitialize)infoTextEdit2.Properties).EndInit();
			((ISupportInitialize)firstGroupTextEdit3.Properties).EndInit();
			((ISupportInitialize)footerTextEdit1.Properties).EndInit();
			((ISupportInitialize)firstGroupTextEdit2.Properties).EndInit();
			((ISupportInitialize)footerTextEdit2.Properties).EndInit();
			((ISupportInitialize)infoTextEdit3.Properties).EndInit();
			((ISupportInitialize)secondGroupTextEdit1.Properties).EndInit();
			((ISupportInitialize)secondGroupTextEdit2.Properties).EndInit();
			((ISupportInitialize)secondGroupTextEdit4.Properties).EndInit();
			((ISupportInitialize)infoTextEdit5.Properties).EndInit();
			((ISupportInitialize)secondGroupTextEdit3.Properties).EndInit();
			((ISupportInitialize)infoTextEdit4.Properties).EndInit();
			((ISupportInitialize)firstGroupTextEdit4.Properties).EndInit();
			((ISupportInitialize)rootGroup).EndInit();
			((ISupportInitialize)mainGroup).EndInit();
			((ISupportInitialize)infoLayoutItem1).EndInit();
			((ISupportInitialize)footerLayoutItem1).EndInit();
			((ISupportInitialize)bottomEmptySpaceItem).EndInit();
			((ISupportInitialize)firstTotalsGroup).EndInit();
			((ISupportInitialize)firstGroupLayoutItem3).EndInit();
			((ISupportInitialize)firstGroupLayoutItem2).EndInit();
			((ISupportInitialize)firstGroupLayoutItem1).EndInit();
			((ISupportInitialize)firstGroupLayoutItem4).EndInit();
			((ISupportInitialize)secondTotalsGroup).EndInit();
			((ISupportInitialize)secondGroupLayoutItem1).EndInit();
			((ISupportInitialize)secondGroupLayoutItem2).EndInit();
			((ISupportInitialize)secondGroupLayoutItem4).EndInit();
			((ISupportInitialize)secondGroupLayoutItem3).EndInit();
			((ISupportInitialize)infoLayoutItem2).EndInit();
			((ISupportInitialize)infoLayoutItem3).EndInit();
			((ISupportInitialize)footerLayoutItem2).EndInit();
			((ISupportInitialize)infoLayoutItem5).EndInit();
			((ISupportInitialize)infoLayoutItem4).EndInit();
			((ISupportInitialize)openShiftLayoutItem).EndInit();
			((ISupportInitialize)closeShiftLayoutItem).EndInit();
			((ISupportInitialize)printZReportLayoutItem).EndInit();
			((ISupportInitialize)buttonsEmptySpaceItem).EndInit();
			((ISupportInitialize)buttonsSeparator).EndInit();
			((ISupportInitialize)modelBindingSource).EndInit();
			((ISupportInitialize)viewModelBindingSource).EndInit();
			ResumeLayout(false);
		}
	}
}
