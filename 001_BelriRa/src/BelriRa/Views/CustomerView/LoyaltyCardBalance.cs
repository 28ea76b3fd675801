/*
 * A dialog for looking up a loyalty card's balance. The typed card number goes to the view model's
 * FindCardLoyalty, and then CheckBalance runs on a background task while a status text is shown.
 * Results are not assigned to editors directly; they appear through data binding. The read-only
 * card and bonus editors read the view model's Flow member, and the status editor reads
 * MptResponse.Message. The Find button and the Return key both end in btnFind_Click, and Escape
 * cancels the dialog.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using NordaRo.Helpers;

namespace BelriRa.Views.CustomerView
{
    public class LoyaltyCardBalance : BaseForm
    {
        /// <summary>
        /// Created with the form itself passed in, and used as the live data source for every
        /// binding on the form.
        /// </summary>
        private LoyaltyCardBalanceViewModel _viewModel;

        public LoyaltyCardBalance()
        {
            InitializeComponent();
            _viewModel = new LoyaltyCardBalanceViewModel(this);
            // Replaces the design-time type source set in InitializeComponent, so this must run
            // after it or bindings would stay on the type rather than the instance.
            _bindingSourceViewModel.DataSource = _viewModel;
            // This layout item holds btnClose, so Close stays disabled until the first lookup.
            layoutControlItem2.Enabled = false;
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
        }

        #region Events

        private void btnFind_Click(object sender, EventArgs e)
        {
            // Runs synchronously on the UI thread, so its exceptions reach the callers' catch
            // blocks; exceptions thrown by CheckBalance on the task below do not.
            _viewModel.FindCardLoyalty(txtCardNumber.Text);
            layoutControlItem2.Enabled = true;
            // txtError is bound to MptResponse.Message, so this placeholder stays until the
            // binding pushes a new value.
            txtError.Text = "Запрос баланса...";
            // Not awaited: the click returns at once and the balance arrives later through the
            // bindings.
            System.Threading.Tasks.Task.Factory.StartNew(() => { _viewModel.CheckBalance(); });
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            try
            {
                DialogResult = DialogResult.OK;
            }
            catch (Exception x)
            {
                x.ShowError();
            }
        }

        /// <summary>
        /// KeyPreview is set, so the form sees keys before the focused editor does.
        /// </summary>
        private void LoyaltyCardBalance_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                DialogResult = DialogResult.Cancel;
                Close();
            }
        }

        /// <summary>
        /// Return is handled on KeyDown while Escape is handled on KeyUp; the exception is shown
        /// here because nothing else wraps this call.
        /// </summary>
        private void LoyaltyCardBalance_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                try
                {
                    btnFind_Click(sender, e);
                }
                catch (Exception x)
                {
                    x.ShowError();
                }
            }
        }

        /// <summary>
        /// Wired to btnFind.Click in InitializeComponent.
        /// </summary>
        private void btnGetBalance_ButtonClick(object sender, EventArgs e)
        {
            try
            {
                btnFind_Click(sender, e);
            }
            catch (Exception x)
            {
                x.ShowError();
            }
        }

        #endregion

        /// <summary>
        /// The components container owns both binding sources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LoyaltyCardBalance));
            _bindingSource = new System.Windows.Forms.BindingSource(components);
            _bindingSourceViewModel = new System.Windows.Forms.BindingSource(components);
            _layoutControlCtrl = new DevExpress.XtraLayout.LayoutControl();
            txtBonusExpireDate = new DevExpress.XtraEditors.TextEdit();
            btnFind = new DevExpress.XtraEditors.SimpleButton();
            nTxtBonusBalance = new DevExpress.XtraEditors.CalcEdit();
            txtBonusCount = new DevExpress.XtraEditors.CalcEdit();
            txtCardOwner = new DevExpress.XtraEditors.TextEdit();
            txtCardLoyalty = new DevExpress.XtraEditors.TextEdit();
            btnClose = new DevExpress.XtraEditors.SimpleButton();
            txtCardNumber = new DevExpress.XtraEditors.TextEdit();
            txtError = new DevExpress.XtraEditors.TextEdit();
            _layoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            simpleSeparator1 = new DevExpress.XtraLayout.SimpleSeparator();
            simpleLabelItem1 = new DevExpress.XtraLayout.SimpleLabelItem();
            simpleSeparator2 = new DevExpress.XtraLayout.SimpleSeparator();
            layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
            simpleSeparator3 = new DevExpress.XtraLayout.SimpleSeparator();
            emptySpaceItem3 = new DevExpress.XtraLayout.EmptySpaceItem();
            emptySpaceItem4 = new DevExpress.XtraLayout.EmptySpaceItem();
            simpleLabelItem2 = new DevExpress.XtraLayout.SimpleLabelItem();
            txtCardExpireDate = new DevExpress.XtraEditors.DateEdit();
            layoutControlItem10 = new DevExpress.XtraLayout.LayoutControlItem();
            emptySpaceItem5 = new DevExpress.XtraLayout.EmptySpaceItem();
            ((System.ComponentModel.ISupportInitialize)_bindingSource).BeginInit();
            ((System.ComponentModel.ISupportInitialize)_bindingSourceViewModel).BeginInit();
            ((System.ComponentModel.ISupportInitialize)_layoutControlCtrl).BeginInit();
            _layoutControlCtrl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)txtBonusExpireDate.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)nTxtBonusBalance.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtBonusCount.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtCardOwner.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtCardLoyalty.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtCardNumber.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtError.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)_layoutControlGroup).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)simpleSeparator1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)simpleLabelItem1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)simpleSeparator2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem4).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem6).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem7).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem3).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem5).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem8).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem9).BeginInit();
            ((System.ComponentModel.ISupportInitialize)simpleSeparator3).BeginInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem3).BeginInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem4).BeginInit();
            ((System.ComponentModel.ISupportInitialize)simpleLabelItem2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtCardExpireDate.Properties.CalendarTimeProperties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtCardExpireDate.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem10).BeginInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem5).BeginInit();
            SuspendLayout();
            // 
            // _bindingSource
            // 
            _bindingSource.DataMember = "Flow";
            _bindingSource.DataSource = _bindingSourceViewModel;
            // 
            // _bindingSourceViewModel
            // 
            _bindingSourceViewModel.DataSource = typeof(LoyaltyCardBalanceViewModel);
            // 
            // _layoutControlCtrl
            // 
            _layoutControlCtrl.Controls.Add(txtCardExpireDate);
            _layoutControlCtrl.Controls.Add(txtBonusExpireDate);
            _layoutControlCtrl.Controls.Add(btnFind);
            _layoutControlCtrl.Controls.Add(nTxtBonusBalance);
            _layoutControlCtrl.Controls.Add(txtBonusCount);
            _layoutControlCtrl.Controls.Add(txtCardOwner);
            _layoutControlCtrl.Controls.Add(txtCardLoyalty);
            _layoutControlCtrl.Controls.Add(btnClose);
            _layoutControlCtrl.Controls.Add(txtCardNumber);
            _layoutControlCtrl.Controls.Add(txtError);
            _layoutControlCtrl.Dock = System.Windows.Forms.DockStyle.Fill;
            _layoutControlCtrl.Location = new System.Drawing.Point(0, 0);
            _layoutControlCtrl.Name = "_layoutControlCtrl";
            _layoutControlCtrl.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(478, 476, 650, 400);
            _layoutControlCtrl.Root = _layoutControlGroup;
            _layoutControlCtrl.Size = new System.Drawing.Size(646, 387);
            _layoutControlCtrl.TabIndex = 0;
            _layoutControlCtrl.Text = "_layoutControlCtrl";
            // 
            // txtBonusExpireDate
            // 
            txtBonusExpireDate.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", _bindingSource, "BonusExpireDate", true));
            txtBonusExpireDate.Location = new System.Drawing.Point(156, 250);
            txtBonusExpireDate.Name = "txtBonusExpireDate";
            txtBonusExpireDate.Properties.ReadOnly = true;
            txtBonusExpireDate.Size = new System.Drawing.Size(466, 26);
            txtBonusExpireDate.StyleController = _layoutControlCtrl;
            txtBonusExpireDate.TabIndex = 11;
            // 
            // btnFind
            // 
            btnFind.Location = new System.Drawing.Point(496, 36);
            btnFind.MaximumSize = new System.Drawing.Size(138, 0);
            btnFind.MinimumSize = new System.Drawing.Size(138, 0);
            btnFind.Name = "btnFind";
            btnFind.Size = new System.Drawing.Size(138, 24);
            btnFind.StyleController = _layoutControlCtrl;
            btnFind.TabIndex = 10;
            btnFind.Text = "Проверить";
            btnFind.Click += btnGetBalance_ButtonClick;
            // 
            // nTxtBonusBalance
            // 
            nTxtBonusBalance.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", _bindingSource, "BonusBalance", true));
            nTxtBonusBalance.Location = new System.Drawing.Point(132, 220);
            nTxtBonusBalance.Name = "nTxtBonusBalance";
            nTxtBonusBalance.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            nTxtBonusBalance.Properties.DisplayFormat.FormatString = "N2";
            nTxtBonusBalance.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            nTxtBonusBalance.Properties.ReadOnly = true;
            nTxtBonusBalance.Size = new System.Drawing.Size(490, 26);
            nTxtBonusBalance.StyleController = _layoutControlCtrl;
            nTxtBonusBalance.TabIndex = 8;
            // 
            // txtBonusCount
            // 
            txtBonusCount.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", _bindingSource, "BonusCount", true));
            txtBonusCount.Location = new System.Drawing.Point(457, 190);
            txtBonusCount.Name = "txtBonusCount";
            txtBonusCount.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            txtBonusCount.Properties.DisplayFormat.FormatString = "n0";
            txtBonusCount.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            txtBonusCount.Properties.ReadOnly = true;
            txtBonusCount.Size = new System.Drawing.Size(165, 26);
            txtBonusCount.StyleController = _layoutControlCtrl;
            txtBonusCount.TabIndex = 8;
            // 
            // txtCardOwner
            // 
            txtCardOwner.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", _bindingSource, "CardOwner", true));
            txtCardOwner.Location = new System.Drawing.Point(94, 190);
            txtCardOwner.Name = "txtCardOwner";
            txtCardOwner.Properties.ReadOnly = true;
            txtCardOwner.Size = new System.Drawing.Size(289, 26);
            txtCardOwner.StyleController = _layoutControlCtrl;
            txtCardOwner.TabIndex = 7;
            // 
            // txtCardLoyalty
            // 
            txtCardLoyalty.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", _bindingSource, "CardLoyaltyNumber", true));
            txtCardLoyalty.Location = new System.Drawing.Point(82, 130);
            txtCardLoyalty.Name = "txtCardLoyalty";
            txtCardLoyalty.Properties.ReadOnly = true;
            txtCardLoyalty.Size = new System.Drawing.Size(540, 26);
            txtCardLoyalty.StyleController = _layoutControlCtrl;
            txtCardLoyalty.TabIndex = 6;
            // 
            // btnClose
            // 
            btnClose.Location = new System.Drawing.Point(471, 351);
            btnClose.Name = "btnClose";
            btnClose.Size = new System.Drawing.Size(163, 24);
            btnClose.StyleController = _layoutControlCtrl;
            btnClose.TabIndex = 5;
            btnClose.Text = "Закрыть";
            btnClose.Click += btnClose_Click;
            // 
            // txtCardNumber
            // 
            txtCardNumber.Location = new System.Drawing.Point(12, 35);
            txtCardNumber.Name = "txtCardNumber";
            txtCardNumber.Size = new System.Drawing.Size(480, 26);
            txtCardNumber.StyleController = _layoutControlCtrl;
            txtCardNumber.TabIndex = 4;
            // 
            // txtError
            // 
            txtError.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", _bindingSourceViewModel, "MptResponse.Message", true));
            txtError.Location = new System.Drawing.Point(242, 280);
            txtError.Name = "txtError";
            txtError.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.NumericMaskManager));
            txtError.Properties.ReadOnly = true;
            txtError.Size = new System.Drawing.Size(380, 26);
            txtError.StyleController = _layoutControlCtrl;
            txtError.TabIndex = 9;
            // 
            // _layoutControlGroup
            // 
            _layoutControlGroup.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            _layoutControlGroup.GroupBordersVisible = false;
            _layoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlItem1, layoutControlItem2, emptySpaceItem1, emptySpaceItem2, simpleSeparator1, simpleLabelItem1, simpleSeparator2, layoutControlGroup1, layoutControlItem9, simpleSeparator3, emptySpaceItem3, emptySpaceItem4 });
            _layoutControlGroup.Name = "Root";
            _layoutControlGroup.Size = new System.Drawing.Size(646, 387);
            _layoutControlGroup.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            layoutControlItem1.Control = txtCardNumber;
            layoutControlItem1.Location = new System.Drawing.Point(0, 23);
            layoutControlItem1.Name = "di_cardLoyaltyNumber";
            layoutControlItem1.Size = new System.Drawing.Size(484, 30);
            layoutControlItem1.Text = "di_cardLoyaltyNumber";
            layoutControlItem1.TextLocation = DevExpress.Utils.Locations.Left;
            layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem1.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            layoutControlItem2.Control = btnClose;
            layoutControlItem2.Location = new System.Drawing.Point(459, 339);
            layoutControlItem2.Name = "controlItem1";
            layoutControlItem2.Size = new System.Drawing.Size(167, 28);
            layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem2.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            emptySpaceItem1.AllowHotTrack = false;
            emptySpaceItem1.Location = new System.Drawing.Point(0, 339);
            emptySpaceItem1.Name = "emptySpaceItem1";
            emptySpaceItem1.Size = new System.Drawing.Size(459, 28);
            emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem2
            // 
            emptySpaceItem2.AllowHotTrack = false;
            emptySpaceItem2.Location = new System.Drawing.Point(0, 311);
            emptySpaceItem2.Name = "emptySpaceItem3";
            emptySpaceItem2.Size = new System.Drawing.Size(626, 28);
            emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
            // 
            // simpleSeparator1
            // 
            simpleSeparator1.AllowHotTrack = false;
            simpleSeparator1.Location = new System.Drawing.Point(0, 67);
            simpleSeparator1.Name = "splitter1";
            simpleSeparator1.Size = new System.Drawing.Size(626, 1);
            // 
            // simpleLabelItem1
            // 
            simpleLabelItem1.AllowHotTrack = false;
            simpleLabelItem1.Location = new System.Drawing.Point(0, 0);
            simpleLabelItem1.Name = "simpleLabelItem1";
            simpleLabelItem1.Size = new System.Drawing.Size(626, 23);
            simpleLabelItem1.Text = "Проверка баланса карты:";
            simpleLabelItem1.TextSize = new System.Drawing.Size(529, 19);
            // 
            // simpleSeparator2
            // 
            simpleSeparator2.AllowHotTrack = false;
            simpleSeparator2.Location = new System.Drawing.Point(0, 310);
            simpleSeparator2.Name = "splitter2";
            simpleSeparator2.Size = new System.Drawing.Size(626, 1);
            // 
            // layoutControlGroup1
            // 
            layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlItem4, layoutControlItem6, layoutControlItem7, layoutControlItem3, layoutControlItem5, layoutControlItem8, layoutControlItem10, emptySpaceItem5 });
            layoutControlGroup1.Location = new System.Drawing.Point(0, 81);
            layoutControlGroup1.Name = "layoutControlGroup1";
            layoutControlGroup1.Size = new System.Drawing.Size(626, 229);
            layoutControlGroup1.Text = "layoutControlGroup1";
            // 
            // layoutControlItem4
            // 
            layoutControlItem4.Control = txtCardLoyalty;
            layoutControlItem4.Location = new System.Drawing.Point(0, 0);
            layoutControlItem4.Name = "di_cardLoyaltyNumber";
            layoutControlItem4.Size = new System.Drawing.Size(602, 30);
            layoutControlItem4.Text = "layoutControlGroup1";
            layoutControlItem4.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            layoutControlItem4.TextSize = new System.Drawing.Size(53, 19);
            layoutControlItem4.TextToControlDistance = 5;
            // 
            // layoutControlItem6
            // 
            layoutControlItem6.Control = txtCardOwner;
            layoutControlItem6.Location = new System.Drawing.Point(0, 60);
            layoutControlItem6.Name = "di_cardLoyaltyOwner";
            layoutControlItem6.Size = new System.Drawing.Size(363, 30);
            layoutControlItem6.Text = "Владелец карты:";
            layoutControlItem6.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            layoutControlItem6.TextSize = new System.Drawing.Size(65, 19);
            layoutControlItem6.TextToControlDistance = 5;
            // 
            // layoutControlItem7
            // 
            layoutControlItem7.Control = txtError;
            layoutControlItem7.Location = new System.Drawing.Point(0, 150);
            layoutControlItem7.Name = "controlItem1";
            layoutControlItem7.Size = new System.Drawing.Size(602, 30);
            layoutControlItem7.Text = "Ошибка при проверке карты:";
            layoutControlItem7.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            layoutControlItem7.TextSize = new System.Drawing.Size(213, 19);
            layoutControlItem7.TextToControlDistance = 5;
            // 
            // layoutControlItem3
            // 
            layoutControlItem3.Control = txtBonusCount;
            layoutControlItem3.Location = new System.Drawing.Point(363, 60);
            layoutControlItem3.Name = "di_bonusCount";
            layoutControlItem3.Padding = new DevExpress.XtraLayout.Utils.Padding(15, 2, 2, 2);
            layoutControlItem3.Size = new System.Drawing.Size(239, 30);
            layoutControlItem3.Text = "Бонус:";
            layoutControlItem3.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            layoutControlItem3.TextSize = new System.Drawing.Size(52, 19);
            layoutControlItem3.TextToControlDistance = 5;
            // 
            // layoutControlItem5
            // 
            layoutControlItem5.Control = nTxtBonusBalance;
            layoutControlItem5.Location = new System.Drawing.Point(0, 90);
            layoutControlItem5.Name = "layoutControlItem2";
            layoutControlItem5.Size = new System.Drawing.Size(602, 30);
            layoutControlItem5.Text = "Бонус Баланс:";
            layoutControlItem5.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            layoutControlItem5.TextSize = new System.Drawing.Size(103, 19);
            layoutControlItem5.TextToControlDistance = 5;
            // 
            // layoutControlItem8
            // 
            layoutControlItem8.Control = txtBonusExpireDate;
            layoutControlItem8.Location = new System.Drawing.Point(0, 120);
            layoutControlItem8.Name = "layoutControlItem6";
            layoutControlItem8.Size = new System.Drawing.Size(602, 30);
            layoutControlItem8.Text = "Бонус Истечение:";
            layoutControlItem8.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            layoutControlItem8.TextSize = new System.Drawing.Size(127, 19);
            layoutControlItem8.TextToControlDistance = 5;
            // 
            // layoutControlItem9
            // 
            layoutControlItem9.Control = btnFind;
            layoutControlItem9.ContentHorzAlignment = DevExpress.Utils.HorzAlignment.Center;
            layoutControlItem9.ContentVertAlignment = DevExpress.Utils.VertAlignment.Center;
            layoutControlItem9.Location = new System.Drawing.Point(484, 23);
            layoutControlItem9.Name = "layoutControlItem7";
            layoutControlItem9.Size = new System.Drawing.Size(142, 30);
            layoutControlItem9.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem9.TextVisible = false;
            // 
            // simpleSeparator3
            // 
            simpleSeparator3.AllowHotTrack = false;
            simpleSeparator3.Location = new System.Drawing.Point(0, 66);
            simpleSeparator3.Name = "layoutControlItem8";
            simpleSeparator3.Size = new System.Drawing.Size(626, 1);
            // 
            // emptySpaceItem3
            // 
            emptySpaceItem3.AllowHotTrack = false;
            emptySpaceItem3.Location = new System.Drawing.Point(0, 68);
            emptySpaceItem3.Name = "emptySpaceItem3";
            emptySpaceItem3.Size = new System.Drawing.Size(626, 13);
            emptySpaceItem3.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem4
            // 
            emptySpaceItem4.AllowHotTrack = false;
            emptySpaceItem4.Location = new System.Drawing.Point(0, 53);
            emptySpaceItem4.Name = "emptySpaceItem4";
            emptySpaceItem4.Size = new System.Drawing.Size(626, 13);
            emptySpaceItem4.TextSize = new System.Drawing.Size(0, 0);
            // 
            // simpleLabelItem2
            // 
            simpleLabelItem2.AllowHotTrack = false;
            simpleLabelItem2.Location = new System.Drawing.Point(0, 0);
            simpleLabelItem2.Name = "simpleLabelItem1";
            simpleLabelItem2.Size = new System.Drawing.Size(595, 23);
            simpleLabelItem2.Text = "Проверка баланса карты:";
            simpleLabelItem2.TextSize = new System.Drawing.Size(529, 19);
            // 
            // txtCardExpireDate
            // 
            txtCardExpireDate.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", _bindingSource, "CardExpireDate", true));
            txtCardExpireDate.EditValue = null;
            txtCardExpireDate.Location = new System.Drawing.Point(143, 160);
            txtCardExpireDate.Name = "txtCardExpireDate";
            txtCardExpireDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            txtCardExpireDate.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            txtCardExpireDate.Properties.ReadOnly = true;
            txtCardExpireDate.Size = new System.Drawing.Size(240, 26);
            txtCardExpireDate.StyleController = _layoutControlCtrl;
            txtCardExpireDate.TabIndex = 12;
            // 
            // layoutControlItem10
            // 
            layoutControlItem10.Control = txtCardExpireDate;
            layoutControlItem10.Location = new System.Drawing.Point(0, 30);
            layoutControlItem10.Name = "controlItem1";
            layoutControlItem10.Size = new System.Drawing.Size(363, 30);
            layoutControlItem10.Text = "Карта Истечение:";
            layoutControlItem10.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            layoutControlItem10.TextSize = new System.Drawing.Size(114, 19);
            layoutControlItem10.TextToControlDistance = 5;
            // 
            // emptySpaceItem5
            // 
            emptySpaceItem5.AllowHotTrack = false;
            emptySpaceItem5.Location = new System.Drawing.Point(363, 30);
            emptySpaceItem5.Name = "emptySpaceItem5";
            emptySpaceItem5.Size = new System.Drawing.Size(239, 30);
            emptySpaceItem5.TextSize = new System.Drawing.Size(0, 0);
            // 
            // LoyaltyCardBalance
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(9F, 19F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(646, 387);
            Controls.Add(_layoutControlCtrl);
            IconOptions.Icon = (System.Drawing.Icon)resources.GetObject("LoyaltyCardBalance.IconOptions.Icon");
            KeyPreview = true;
            Name = "LoyaltyCardBalance";
            Text = "Карта лояльности";
            KeyDown += LoyaltyCardBalance_KeyDown;
            KeyUp += LoyaltyCardBalance_KeyUp;
            ((System.ComponentModel.ISupportInitialize)_bindingSource).EndInit();
            ((System.ComponentModel.ISupportInitialize)_bindingSourceViewModel).EndInit();
            ((System.ComponentModel.ISupportInitialize)_layoutControlCtrl).EndInit();
            _layoutControlCtrl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)txtBonusExpireDate.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)nTxtBonusBalance.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)txtBonusCount.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)txtCardOwner.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)txtCardLoyalty.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)txtCardNumber.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)txtError.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)_layoutControlGroup).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem1).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem2).EndInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem1).EndInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem2).EndInit();
            ((System.ComponentModel.ISupportInitialize)simpleSeparator1).EndInit();
            ((System.ComponentModel.ISupportInitialize)simpleLabelItem1).EndInit();
            ((System.ComponentModel.ISupportInitialize)simpleSeparator2).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup1).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem4).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem6).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem7).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem3).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem5).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem8).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem9).EndInit();
            ((System.ComponentModel.ISupportInitialize)simpleSeparator3).EndInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem3).EndInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem4).EndInit();
            ((System.ComponentModel.ISupportInitialize)simpleLabelItem2).EndInit();
            ((System.ComponentModel.ISupportInitialize)txtCardExpireDate.Properties.CalendarTimeProperties).EndInit();
            ((System.ComponentModel.ISupportInitialize)txtCardExpireDate.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem10).EndInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem5).EndInit();
            ResumeLayout(false);
        }

        #endregion

        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraLayout.LayoutControl _layoutControlCtrl;
        private DevExpress.XtraLayout.LayoutControlGroup _layoutControlGroup;
        private DevExpress.XtraEditors.SimpleButton btnClose;
        private DevExpress.XtraEditors.TextEdit txtCardLoyalty;
        private DevExpress.XtraEditors.TextEdit txtCardNumber;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        /// <summary>
        /// Bound to the Flow member of _bindingSourceViewModel, so the card and bonus editors
        /// follow whatever object the view model exposes there.
        /// </summary>
        private System.Windows.Forms.BindingSource _bindingSource;
        private System.Windows.Forms.BindingSource _bindingSourceViewModel;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private DevExpress.XtraLayout.SimpleSeparator simpleSeparator1;
        private DevExpress.XtraEditors.CalcEdit nTxtBonusBalance;
        private DevExpress.XtraEditors.CalcEdit txtBonusCount;
        private DevExpress.XtraEditors.TextEdit txtCardOwner;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.SimpleLabelItem simpleLabelItem1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraEditors.SimpleButton btnFind;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraLayout.SimpleSeparator simpleSeparator2;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem3;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem4;
        private DevExpress.XtraEditors.TextEdit txtError;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        private DevExpress.XtraLayout.SimpleSeparator simpleSeparator3;
        private DevExpress.XtraLayout.SimpleLabelItem simpleLabelItem2;
        private DevExpress.XtraEditors.TextEdit txtBonusExpireDate;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private DevExpress.XtraEditors.DateEdit txtCardExpireDate;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem5;
    }
}
