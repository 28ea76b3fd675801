namespace BelriRa.Views.SaleView
{
    using System;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;
    using LanvoLix.Models.Settings;
    using NordaRo.Helpers;

    partial class PaymentForm
    {

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraEditors.SimpleButton BtnPaymentApprove;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraLayout.LayoutControlItem lcBtnPaymentApprove;
        public PaymentTypeEnum PaymentType { get; set; }

        public OnlinePayment.IOnlinePayment
            OnlinePaymentManager { get; set; }

        public MELDEVIOFiscalization.IFiscalizationManager FiscalizationManager { get; set; }


        private DevExpress.XtraEditors.CalcEdit txtCash;
        private DevExpress.XtraEditors.CalcEdit txtCard;
        private DevExpress.XtraEditors.CalcEdit txtAmount;
        private DevExpress.XtraLayout.LayoutControlItem lcgCash;
        private DevExpress.XtraLayout.LayoutControlItem lcgCard;
        private DevExpress.XtraLayout.LayoutControlItem lciAmount;
        private DevExpress.XtraLayout.SimpleSeparator lcgSeparator;
        private DevExpress.XtraLayout.LayoutControlGroup lcGTotal;
        private DevExpress.XtraLayout.SimpleSeparator simpleSeparator1;
        private System.Windows.Forms.BindingSource saleModelBindingSource;
        private DevExpress.XtraLayout.LayoutControlGroup lcTotalAmount;
        private DevExpress.XtraEditors.TextEdit txtCustomerPhone;
        private DevExpress.XtraLayout.LayoutControlItem lciCustomerPhone;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
        private DevExpress.XtraEditors.LabelControl lblAmount;
        private DevExpress.XtraLayout.LayoutControlItem lciTotalAmount;
        private System.Windows.Forms.BindingSource customerViewModelBindingSource;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private System.Windows.Forms.BindingSource loyaltyCardBindigs;
        private System.Windows.Forms.BindingSource loyaltyCardSource;
        private DevExpress.XtraEditors.SearchLookUpEdit txtLoyaltyCard;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraGrid.Columns.GridColumn colLoyaltyCardNumber;
        private DevExpress.XtraLayout.LayoutControlItem lcgLoyaltyCard;
        private DevExpress.XtraLayout.EmptySpaceItem lcgEmptySpace;
        private DevExpress.XtraEditors.SimpleButton btnInsertWithoutPayment;
        private DevExpress.XtraLayout.LayoutControlItem lcBtnInsertWithoutPayment;
        private DevExpress.XtraLayout.SimpleLabelItem slblPaymentAppType;
        private DevExpress.XtraEditors.SimpleButton btnApplyLoyaltyCardDialog;
        private DevExpress.XtraLayout.LayoutControlItem lcgApplyLoyaltyCardDialog;
        private DevExpress.XtraLayout.LayoutControlGroup lcgApplyLoyaltyCardAction;
        private DevExpress.XtraEditors.CalcEdit txtHitBack;
        private DevExpress.XtraEditors.CalcEdit txtBalance;
        private DevExpress.XtraLayout.LayoutControlItem lciHitBack;
        private DevExpress.XtraLayout.LayoutControlItem lciBalance;
        private DevExpress.XtraEditors.CheckEdit ckPrintReceipt;
        private DevExpress.XtraLayout.LayoutControlItem lciPrintReceipt;
        private DevExpress.XtraLayout.EmptySpaceItem lciEmptySpace;
        private DevExpress.XtraEditors.CheckEdit ckIsSocial;
        private DevExpress.XtraLayout.LayoutControlItem lciIsIsocial;
        private DevExpress.XtraEditors.CheckEdit ckIsCommerc;
        private DevExpress.XtraLayout.LayoutControlItem lciIsCommerce;

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PaymentForm));
            this.BtnPaymentApprove = new DevExpress.XtraEditors.SimpleButton();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.ckIsCommerc = new DevExpress.XtraEditors.CheckEdit();
            this.saleModelBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.ckIsSocial = new DevExpress.XtraEditors.CheckEdit();
            this.ckPrintReceipt = new DevExpress.XtraEditors.CheckEdit();
            this.txtLoyaltyCard = new DevExpress.XtraEditors.SearchLookUpEdit();
            this.loyaltyCardBindigs = new System.Windows.Forms.BindingSource(this.components);
            this.loyaltyCardSource = new System.Windows.Forms.BindingSource(this.components);
            this.customerViewModelBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colLoyaltyCardNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.lblAmount = new DevExpress.XtraEditors.LabelControl();
            this.txtCustomerPhone = new DevExpress.XtraEditors.TextEdit();
            this.txtAmount = new DevExpress.XtraEditors.CalcEdit();
            this.txtCard = new DevExpress.XtraEditors.CalcEdit();
            this.txtCash = new DevExpress.XtraEditors.CalcEdit();
            this.btnApplyLoyaltyCardDialog = new DevExpress.XtraEditors.SimpleButton();
            this.btnInsertWithoutPayment = new DevExpress.XtraEditors.SimpleButton();
            this.txtHitBack = new DevExpress.XtraEditors.CalcEdit();
            this.txtBalance = new DevExpress.XtraEditors.CalcEdit();
            this.layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lcgLoyaltyCard = new DevExpress.XtraLayout.LayoutControlItem();
            this.lcgEmptySpace = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lcBtnPaymentApprove = new DevExpress.XtraLayout.LayoutControlItem();
            this.simpleSeparator1 = new DevExpress.XtraLayout.SimpleSeparator();
            this.lcTotalAmount = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lcgCash = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciAmount = new DevExpress.XtraLayout.LayoutControlItem();
            this.lcgCard = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciIsIsocial = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciIsCommerce = new DevExpress.XtraLayout.LayoutControlItem();
            this.lcgSeparator = new DevExpress.XtraLayout.SimpleSeparator();
            this.lcGTotal = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lciTotalAmount = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciCustomerPhone = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.lcBtnInsertWithoutPayment = new DevExpress.XtraLayout.LayoutControlItem();
            this.slblPaymentAppType = new DevExpress.XtraLayout.SimpleLabelItem();
            this.lcgApplyLoyaltyCardDialog = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.lciPrintReceipt = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciEmptySpace = new DevExpress.XtraLayout.EmptySpaceItem();
            this.lcgApplyLoyaltyCardAction = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lciHitBack = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciBalance = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ckIsCommerc.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.saleModelBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ckIsSocial.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ckPrintReceipt.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLoyaltyCard.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.loyaltyCardBindigs)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.loyaltyCardSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.customerViewModelBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCustomerPhone.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAmount.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCard.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCash.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHitBack.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBalance.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgLoyaltyCard)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgEmptySpace)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcBtnPaymentApprove)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleSeparator1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcTotalAmount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgCash)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciAmount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgCard)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciIsIsocial)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciIsCommerce)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgSeparator)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcGTotal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciTotalAmount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciCustomerPhone)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcBtnInsertWithoutPayment)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.slblPaymentAppType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgApplyLoyaltyCardDialog)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciPrintReceipt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciEmptySpace)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgApplyLoyaltyCardAction)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciHitBack)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciBalance)).BeginInit();
            this.SuspendLayout();
            // 
            // BtnPaymentApprove
            // 
            this.BtnPaymentApprove.Appearance.Font = new System.Drawing.Font("Arial", 14F);
            this.BtnPaymentApprove.Appearance.Options.UseFont = true;
            this.BtnPaymentApprove.Location = new System.Drawing.Point(333, 559);
            this.BtnPaymentApprove.MaximumSize = new System.Drawing.Size(120, 0);
            this.BtnPaymentApprove.MinimumSize = new System.Drawing.Size(120, 0);
            this.BtnPaymentApprove.Name = "BtnPaymentApprove";
            this.BtnPaymentApprove.Size = new System.Drawing.Size(120, 28);
            this.BtnPaymentApprove.StyleController = this.layoutControl1;
            this.BtnPaymentApprove.TabIndex = 5;
            this.BtnPaymentApprove.Text = "Оплата";
            this.BtnPaymentApprove.ToolTip = "F12";
            this.BtnPaymentApprove.Click += new System.EventHandler(this.BtnPaymentOnClick);
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.ckIsCommerc);
            this.layoutControl1.Controls.Add(this.ckIsSocial);
            this.layoutControl1.Controls.Add(this.ckPrintReceipt);
            this.layoutControl1.Controls.Add(this.txtLoyaltyCard);
            this.layoutControl1.Controls.Add(this.lblAmount);
            this.layoutControl1.Controls.Add(this.txtCustomerPhone);
            this.layoutControl1.Controls.Add(this.txtAmount);
            this.layoutControl1.Controls.Add(this.txtCard);
            this.layoutControl1.Controls.Add(this.txtCash);
            this.layoutControl1.Controls.Add(this.btnApplyLoyaltyCardDialog);
            this.layoutControl1.Controls.Add(this.btnInsertWithoutPayment);
            this.layoutControl1.Controls.Add(this.BtnPaymentApprove);
            this.layoutControl1.Controls.Add(this.txtHitBack);
            this.layoutControl1.Controls.Add(this.txtBalance);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.HiddenItems.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlGroup2});
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(928, 250, 650, 650);
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new System.Drawing.Size(457, 591);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // ckIsCommerc
            // 
            this.ckIsCommerc.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.saleModelBindingSource, "IsCommerce", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.ckIsCommerc.Location = new System.Drawing.Point(322, 293);
            this.ckIsCommerc.Name = "ckIsCommerc";
            this.ckIsCommerc.Properties.Caption = "";
            this.ckIsCommerc.Size = new System.Drawing.Size(126, 23);
            this.ckIsCommerc.StyleController = this.layoutControl1;
            this.ckIsCommerc.TabIndex = 16;
            this.ckIsCommerc.CheckedChanged += new System.EventHandler(this.IsCommerc_OnChecked);
            // 
            // saleModelBindingSource
            // 
            this.saleModelBindingSource.DataSource = typeof(BelriRa.Views.SaleView.SalePaymentViewModel);
            // 
            // ckIsSocial
            // 
            this.ckIsSocial.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.saleModelBindingSource, "IsSocial", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.ckIsSocial.Location = new System.Drawing.Point(127, 293);
            this.ckIsSocial.Name = "ckIsSocial";
            this.ckIsSocial.Properties.Caption = "";
            this.ckIsSocial.Size = new System.Drawing.Size(99, 23);
            this.ckIsSocial.StyleController = this.layoutControl1;
            this.ckIsSocial.TabIndex = 15;
            this.ckIsSocial.CheckedChanged += new System.EventHandler(this.IsSocial_OnChecked);
            // 
            // ckPrintReceipt
            // 
            this.ckPrintReceipt.Location = new System.Drawing.Point(4, 457);
            this.ckPrintReceipt.Name = "ckPrintReceipt";
            this.ckPrintReceipt.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 16F);
            this.ckPrintReceipt.Properties.Appearance.Options.UseFont = true;
            this.ckPrintReceipt.Properties.Caption = "Не печатать чек";
            this.ckPrintReceipt.Size = new System.Drawing.Size(222, 29);
            this.ckPrintReceipt.StyleController = this.layoutControl1;
            this.ckPrintReceipt.TabIndex = 14;
            this.ckPrintReceipt.CheckedChanged += new System.EventHandler(this.ckPrintReceipt_CheckedChanged);
            // 
            // txtLoyaltyCard
            // 
            this.txtLoyaltyCard.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.loyaltyCardBindigs, "Card", true));
            this.txtLoyaltyCard.Location = new System.Drawing.Point(-26, 333);
            this.txtLoyaltyCard.Name = "txtLoyaltyCard";
            this.txtLoyaltyCard.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Plus)});
            this.txtLoyaltyCard.Properties.DataSource = this.loyaltyCardSource;
            this.txtLoyaltyCard.Properties.DisplayMember = "Number";
            this.txtLoyaltyCard.Properties.PopupView = this.gridView1;
            this.txtLoyaltyCard.Properties.ValueMember = "Card";
            this.txtLoyaltyCard.Properties.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.btnNewCustomer_ButtonClick);
            this.txtLoyaltyCard.Size = new System.Drawing.Size(435, 26);
            this.txtLoyaltyCard.StyleController = this.layoutControl1;
            this.txtLoyaltyCard.TabIndex = 13;
            this.txtLoyaltyCard.AddNewValue += new DevExpress.XtraEditors.Controls.AddNewValueEventHandler(this.txtLoyaltyCard_AddNewValue);
            this.txtLoyaltyCard.Popup += new System.EventHandler(this.txtLoyaltyCard_Popup);
            // 
            // loyaltyCardBindigs
            // 
            this.loyaltyCardBindigs.DataMember = "LoyaltyCard";
            this.loyaltyCardBindigs.DataSource = this.saleModelBindingSource;
            // 
            // loyaltyCardSource
            // 
            this.loyaltyCardSource.DataMember = "Boxes";
            this.loyaltyCardSource.DataSource = this.customerViewModelBindingSource;
            // 
            // customerViewModelBindingSource
            // 
            this.customerViewModelBindingSource.DataSource = typeof(BelriRa.Views.CustomerView.CustomerViewModel);
            // 
            // gridView1
            // 
            this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colLoyaltyCardNumber});
            this.gridView1.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView1.OptionsView.ShowGroupPanel = false;
            // 
            // colLoyaltyCardNumber
            // 
            this.colLoyaltyCardNumber.FieldName = "Number";
            this.colLoyaltyCardNumber.Name = "colLoyaltyCardNumber";
            this.colLoyaltyCardNumber.Visible = true;
            this.colLoyaltyCardNumber.VisibleIndex = 0;
            // 
            // lblAmount
            // 
            this.lblAmount.Appearance.BackColor = System.Drawing.Color.Yellow;
            this.lblAmount.Appearance.Font = new System.Drawing.Font("Tahoma", 25F);
            this.lblAmount.Appearance.ForeColor = System.Drawing.Color.Black;
            this.lblAmount.Appearance.Options.UseBackColor = true;
            this.lblAmount.Appearance.Options.UseFont = true;
            this.lblAmount.Appearance.Options.UseForeColor = true;
            this.lblAmount.Appearance.Options.UseTextOptions = true;
            this.lblAmount.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblAmount.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblAmount.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.saleModelBindingSource, "Amount", true));
            this.lblAmount.Location = new System.Drawing.Point(9, 165);
            this.lblAmount.Name = "lblAmount";
            this.lblAmount.Size = new System.Drawing.Size(439, 40);
            this.lblAmount.StyleController = this.layoutControl1;
            this.lblAmount.TabIndex = 11;
            this.lblAmount.Text = "0";
            // 
            // txtCustomerPhone
            // 
            this.txtCustomerPhone.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.saleModelBindingSource, "CustomerPhone", true));
            this.txtCustomerPhone.Location = new System.Drawing.Point(149, 421);
            this.txtCustomerPhone.Margin = new System.Windows.Forms.Padding(4);
            this.txtCustomerPhone.Name = "txtCustomerPhone";
            this.txtCustomerPhone.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 16F);
            this.txtCustomerPhone.Properties.Appearance.Options.UseFont = true;
            this.txtCustomerPhone.Properties.MaxLength = 128;
            this.txtCustomerPhone.Size = new System.Drawing.Size(304, 32);
            this.txtCustomerPhone.StyleController = this.layoutControl1;
            this.txtCustomerPhone.TabIndex = 9;
            // 
            // txtAmount
            // 
            this.txtAmount.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.saleModelBindingSource, "HitBack", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.txtAmount.Location = new System.Drawing.Point(154, 368);
            this.txtAmount.Margin = new System.Windows.Forms.Padding(4);
            this.txtAmount.Name = "txtAmount";
            this.txtAmount.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.txtAmount.Properties.Appearance.Options.UseFont = true;
            this.txtAmount.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.txtAmount.Properties.DisplayFormat.FormatString = "n2";
            this.txtAmount.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtAmount.Properties.EditFormat.FormatString = "n2";
            this.txtAmount.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtAmount.Properties.ReadOnly = true;
            this.txtAmount.Size = new System.Drawing.Size(294, 44);
            this.txtAmount.StyleController = this.layoutControl1;
            this.txtAmount.TabIndex = 8;
            this.txtAmount.ValueChanged += new System.EventHandler(this.txtAmount_ValueChanged);
            // 
            // txtCard
            // 
            this.txtCard.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.saleModelBindingSource, "Card", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.txtCard.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtCard.Location = new System.Drawing.Point(154, 245);
            this.txtCard.Margin = new System.Windows.Forms.Padding(4);
            this.txtCard.Name = "txtCard";
            this.txtCard.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.txtCard.Properties.Appearance.Options.UseFont = true;
            this.txtCard.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.txtCard.Properties.DisplayFormat.FormatString = "n2";
            this.txtCard.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtCard.Properties.EditFormat.FormatString = "n2";
            this.txtCard.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtCard.Properties.Precision = 2;
            this.txtCard.Size = new System.Drawing.Size(294, 44);
            this.txtCard.StyleController = this.layoutControl1;
            this.txtCard.TabIndex = 7;
            this.txtCard.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtCard_KeyDown);
            this.txtCard.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtCard_KeyUp);
            // 
            // txtCash
            // 
            this.txtCash.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.saleModelBindingSource, "Cash", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.txtCash.Location = new System.Drawing.Point(154, 320);
            this.txtCash.Margin = new System.Windows.Forms.Padding(4);
            this.txtCash.Name = "txtCash";
            this.txtCash.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            this.txtCash.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.txtCash.Properties.Appearance.Options.UseFont = true;
            this.txtCash.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.txtCash.Properties.DisplayFormat.FormatString = "n2";
            this.txtCash.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtCash.Properties.EditFormat.FormatString = "n2";
            this.txtCash.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtCash.Properties.Precision = 2;
            this.txtCash.Size = new System.Drawing.Size(294, 44);
            this.txtCash.StyleController = this.layoutControl1;
            this.txtCash.TabIndex = 6;
            this.txtCash.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtCash_KeyDown);
            this.txtCash.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtCash_KeyUp);
            // 
            // btnApplyLoyaltyCardDialog
            // 
            this.btnApplyLoyaltyCardDialog.Appearance.Font = new System.Drawing.Font("Arial", 14F);
            this.btnApplyLoyaltyCardDialog.Appearance.Options.UseFont = true;
            this.btnApplyLoyaltyCardDialog.Location = new System.Drawing.Point(109, 559);
            this.btnApplyLoyaltyCardDialog.Name = "btnApplyLoyaltyCardDialog";
            this.btnApplyLoyaltyCardDialog.Size = new System.Drawing.Size(196, 28);
            this.btnApplyLoyaltyCardDialog.StyleController = this.layoutControl1;
            this.btnApplyLoyaltyCardDialog.TabIndex = 5;
            this.btnApplyLoyaltyCardDialog.Text = "Список скидок";
            this.btnApplyLoyaltyCardDialog.ToolTip = "F12";
            this.btnApplyLoyaltyCardDialog.Click += new System.EventHandler(this.btnApplyLoyaltyCardDialog_Click);
            // 
            // btnInsertWithoutPayment
            // 
            this.btnInsertWithoutPayment.Appearance.Font = new System.Drawing.Font("Arial", 14F);
            this.btnInsertWithoutPayment.Appearance.Options.UseFont = true;
            this.btnInsertWithoutPayment.Location = new System.Drawing.Point(4, 559);
            this.btnInsertWithoutPayment.Name = "btnInsertWithoutPayment";
            this.btnInsertWithoutPayment.Size = new System.Drawing.Size(101, 28);
            this.btnInsertWithoutPayment.StyleController = this.layoutControl1;
            this.btnInsertWithoutPayment.TabIndex = 5;
            this.btnInsertWithoutPayment.Text = "Не печатать чек";
            this.btnInsertWithoutPayment.ToolTip = "Сохранить без оплаты (Ctrl + S)";
            this.btnInsertWithoutPayment.Click += new System.EventHandler(this.btnSaveAndPrint_Click);
            // 
            // txtHitBack
            // 
            this.txtHitBack.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.loyaltyCardBindigs, "HitBack", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.txtHitBack.Location = new System.Drawing.Point(154, 82);
            this.txtHitBack.Margin = new System.Windows.Forms.Padding(4);
            this.txtHitBack.Name = "txtHitBack";
            this.txtHitBack.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.txtHitBack.Properties.Appearance.Options.UseFont = true;
            this.txtHitBack.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.txtHitBack.Properties.DisplayFormat.FormatString = "n2";
            this.txtHitBack.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtHitBack.Properties.EditFormat.FormatString = "n2";
            this.txtHitBack.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtHitBack.Properties.ReadOnly = true;
            this.txtHitBack.Size = new System.Drawing.Size(294, 44);
            this.txtHitBack.StyleController = this.layoutControl1;
            this.txtHitBack.TabIndex = 8;
            // 
            // txtBalance
            // 
            this.txtBalance.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.saleModelBindingSource, "Balans", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.txtBalance.Location = new System.Drawing.Point(154, 34);
            this.txtBalance.Margin = new System.Windows.Forms.Padding(4);
            this.txtBalance.Name = "txtBalance";
            this.txtBalance.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.txtBalance.Properties.Appearance.Options.UseFont = true;
            this.txtBalance.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.txtBalance.Properties.DisplayFormat.FormatString = "n2";
            this.txtBalance.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtBalance.Properties.EditFormat.FormatString = "n2";
            this.txtBalance.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtBalance.Properties.ReadOnly = true;
            this.txtBalance.Size = new System.Drawing.Size(294, 44);
            this.txtBalance.StyleController = this.layoutControl1;
            this.txtBalance.TabIndex = 8;
            // 
            // layoutControlGroup2
            // 
            this.layoutControlGroup2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lcgLoyaltyCard,
            this.lcgEmptySpace});
            this.layoutControlGroup2.Location = new System.Drawing.Point(0, 287);
            this.layoutControlGroup2.Name = "layoutControlGroup2";
            this.layoutControlGroup2.Size = new System.Drawing.Size(463, 92);
            this.layoutControlGroup2.Text = "Карта покупателя";
            this.layoutControlGroup2.TextVisible = false;
            // 
            // lcgLoyaltyCard
            // 
            this.lcgLoyaltyCard.Control = this.txtLoyaltyCard;
            this.lcgLoyaltyCard.Location = new System.Drawing.Point(0, 0);
            this.lcgLoyaltyCard.Name = "lcgLoyaltyCard";
            this.lcgLoyaltyCard.Size = new System.Drawing.Size(439, 52);
            this.lcgLoyaltyCard.Text = "Карта лояльности";
            this.lcgLoyaltyCard.TextLocation = DevExpress.Utils.Locations.Top;
            this.lcgLoyaltyCard.TextSize = new System.Drawing.Size(86, 19);
            // 
            // lcgEmptySpace
            // 
            this.lcgEmptySpace.AllowHotTrack = false;
            this.lcgEmptySpace.Location = new System.Drawing.Point(0, 52);
            this.lcgEmptySpace.Name = "lcgEmptySpace";
            this.lcgEmptySpace.Size = new System.Drawing.Size(439, 16);
            this.lcgEmptySpace.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lcBtnPaymentApprove,
            this.simpleSeparator1,
            this.lcTotalAmount,
            this.lcgSeparator,
            this.lcGTotal,
            this.lciCustomerPhone,
            this.emptySpaceItem2,
            this.lcBtnInsertWithoutPayment,
            this.slblPaymentAppType,
            this.lcgApplyLoyaltyCardDialog,
            this.emptySpaceItem1,
            this.lciPrintReceipt,
            this.lciEmptySpace,
            this.lcgApplyLoyaltyCardAction});
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.layoutControlGroup1.Size = new System.Drawing.Size(457, 591);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // lcBtnPaymentApprove
            // 
            this.lcBtnPaymentApprove.Control = this.BtnPaymentApprove;
            this.lcBtnPaymentApprove.Location = new System.Drawing.Point(329, 555);
            this.lcBtnPaymentApprove.Name = "lcBtnPaymentApprove";
            this.lcBtnPaymentApprove.Size = new System.Drawing.Size(124, 32);
            this.lcBtnPaymentApprove.TextSize = new System.Drawing.Size(0, 0);
            this.lcBtnPaymentApprove.TextVisible = false;
            // 
            // simpleSeparator1
            // 
            this.simpleSeparator1.AllowHotTrack = false;
            this.simpleSeparator1.Location = new System.Drawing.Point(0, 210);
            this.simpleSeparator1.Name = "simpleSeparator1";
            this.simpleSeparator1.Size = new System.Drawing.Size(453, 1);
            // 
            // lcTotalAmount
            // 
            this.lcTotalAmount.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lcgCash,
            this.lciAmount,
            this.lcgCard,
            this.lciIsIsocial,
            this.lciIsCommerce});
            this.lcTotalAmount.Location = new System.Drawing.Point(0, 211);
            this.lcTotalAmount.Name = "lcTotalAmount";
            this.lcTotalAmount.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.lcTotalAmount.Size = new System.Drawing.Size(453, 206);
            this.lcTotalAmount.Text = "Вид платежа";
            // 
            // lcgCash
            // 
            this.lcgCash.AppearanceItemCaption.Font = new System.Drawing.Font("Tahoma", 16F);
            this.lcgCash.AppearanceItemCaption.Options.UseFont = true;
            this.lcgCash.Control = this.txtCash;
            this.lcgCash.Location = new System.Drawing.Point(0, 75);
            this.lcgCash.Name = "lcgCash";
            this.lcgCash.Size = new System.Drawing.Size(443, 48);
            this.lcgCash.Text = "Наличные";
            this.lcgCash.TextSize = new System.Drawing.Size(133, 25);
            // 
            // lciAmount
            // 
            this.lciAmount.AppearanceItemCaption.Font = new System.Drawing.Font("Tahoma", 16F);
            this.lciAmount.AppearanceItemCaption.Options.UseFont = true;
            this.lciAmount.Control = this.txtAmount;
            this.lciAmount.Location = new System.Drawing.Point(0, 123);
            this.lciAmount.Name = "lciAmount";
            this.lciAmount.Size = new System.Drawing.Size(443, 48);
            this.lciAmount.Text = "Сдача";
            this.lciAmount.TextSize = new System.Drawing.Size(133, 25);
            // 
            // lcgCard
            // 
            this.lcgCard.AppearanceItemCaption.Font = new System.Drawing.Font("Tahoma", 16F);
            this.lcgCard.AppearanceItemCaption.Options.UseFont = true;
            this.lcgCard.Control = this.txtCard;
            this.lcgCard.Location = new System.Drawing.Point(0, 0);
            this.lcgCard.Name = "lcgCard";
            this.lcgCard.Size = new System.Drawing.Size(443, 48);
            this.lcgCard.Text = "Карта";
            this.lcgCard.TextSize = new System.Drawing.Size(133, 25);
            // 
            // lciIsIsocial
            // 
            this.lciIsIsocial.ContentVertAlignment = DevExpress.Utils.VertAlignment.Center;
            this.lciIsIsocial.Control = this.ckIsSocial;
            this.lciIsIsocial.Location = new System.Drawing.Point(0, 48);
            this.lciIsIsocial.Name = "lciIsIsocial";
            this.lciIsIsocial.Size = new System.Drawing.Size(221, 27);
            this.lciIsIsocial.Text = "Социальная карта";
            this.lciIsIsocial.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.lciIsIsocial.TextSize = new System.Drawing.Size(113, 19);
            this.lciIsIsocial.TextToControlDistance = 5;
            // 
            // lciIsCommerce
            // 
            this.lciIsCommerce.ContentVertAlignment = DevExpress.Utils.VertAlignment.Center;
            this.lciIsCommerce.Control = this.ckIsCommerc;
            this.lciIsCommerce.Location = new System.Drawing.Point(221, 48);
            this.lciIsCommerce.Name = "lciIsCommerce";
            this.lciIsCommerce.Size = new System.Drawing.Size(222, 27);
            this.lciIsCommerce.Text = "Коммерческий чек";
            this.lciIsCommerce.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.lciIsCommerce.TextSize = new System.Drawing.Size(87, 19);
            this.lciIsCommerce.TextToControlDistance = 5;
            // 
            // lcgSeparator
            // 
            this.lcgSeparator.AllowHotTrack = false;
            this.lcgSeparator.Location = new System.Drawing.Point(0, 554);
            this.lcgSeparator.Name = "lcgSeparator";
            this.lcgSeparator.Size = new System.Drawing.Size(453, 1);
            // 
            // lcGTotal
            // 
            this.lcGTotal.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lciTotalAmount});
            this.lcGTotal.Location = new System.Drawing.Point(0, 131);
            this.lcGTotal.Name = "lcGTotal";
            this.lcGTotal.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.lcGTotal.Size = new System.Drawing.Size(453, 79);
            this.lcGTotal.Text = "Итого к оплате";
            // 
            // lciTotalAmount
            // 
            this.lciTotalAmount.ContentHorzAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lciTotalAmount.Control = this.lblAmount;
            this.lciTotalAmount.Location = new System.Drawing.Point(0, 0);
            this.lciTotalAmount.Name = "lciTotalAmount";
            this.lciTotalAmount.Size = new System.Drawing.Size(443, 44);
            this.lciTotalAmount.TextSize = new System.Drawing.Size(0, 0);
            this.lciTotalAmount.TextVisible = false;
            // 
            // lciCustomerPhone
            // 
            this.lciCustomerPhone.AppearanceItemCaption.Font = new System.Drawing.Font("Tahoma", 16F);
            this.lciCustomerPhone.AppearanceItemCaption.Options.UseFont = true;
            this.lciCustomerPhone.Control = this.txtCustomerPhone;
            this.lciCustomerPhone.Location = new System.Drawing.Point(0, 417);
            this.lciCustomerPhone.Name = "lciCustomerPhone";
            this.lciCustomerPhone.Size = new System.Drawing.Size(453, 36);
            this.lciCustomerPhone.Text = "Телефон покупателя";
            this.lciCustomerPhone.TextSize = new System.Drawing.Size(133, 25);
            // 
            // emptySpaceItem2
            // 
            this.emptySpaceItem2.AllowHotTrack = false;
            this.emptySpaceItem2.Location = new System.Drawing.Point(226, 453);
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.emptySpaceItem2.Size = new System.Drawing.Size(227, 33);
            this.emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
            // 
            // lcBtnInsertWithoutPayment
            // 
            this.lcBtnInsertWithoutPayment.Control = this.btnInsertWithoutPayment;
            this.lcBtnInsertWithoutPayment.Location = new System.Drawing.Point(0, 555);
            this.lcBtnInsertWithoutPayment.Name = "lcBtnInsertWithoutPayment";
            this.lcBtnInsertWithoutPayment.Size = new System.Drawing.Size(105, 32);
            this.lcBtnInsertWithoutPayment.TextSize = new System.Drawing.Size(0, 0);
            this.lcBtnInsertWithoutPayment.TextVisible = false;
            // 
            // slblPaymentAppType
            // 
            this.slblPaymentAppType.AllowHotTrack = false;
            this.slblPaymentAppType.AppearanceItemCaption.BackColor = System.Drawing.Color.DarkOrange;
            this.slblPaymentAppType.AppearanceItemCaption.ForeColor = System.Drawing.Color.Black;
            this.slblPaymentAppType.AppearanceItemCaption.Options.UseBackColor = true;
            this.slblPaymentAppType.AppearanceItemCaption.Options.UseForeColor = true;
            this.slblPaymentAppType.Location = new System.Drawing.Point(0, 531);
            this.slblPaymentAppType.Name = "lciMeldevioStatus";
            this.slblPaymentAppType.Size = new System.Drawing.Size(453, 23);
            this.slblPaymentAppType.Text = "Не работает";
            this.slblPaymentAppType.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.slblPaymentAppType.TextSize = new System.Drawing.Size(136, 19);
            this.slblPaymentAppType.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // lcgApplyLoyaltyCardDialog
            // 
            this.lcgApplyLoyaltyCardDialog.Control = this.btnApplyLoyaltyCardDialog;
            this.lcgApplyLoyaltyCardDialog.Location = new System.Drawing.Point(105, 555);
            this.lcgApplyLoyaltyCardDialog.Name = "lcgApplyLoyaltyCardDialog";
            this.lcgApplyLoyaltyCardDialog.Size = new System.Drawing.Size(200, 32);
            this.lcgApplyLoyaltyCardDialog.TextSize = new System.Drawing.Size(0, 0);
            this.lcgApplyLoyaltyCardDialog.TextVisible = false;
            this.lcgApplyLoyaltyCardDialog.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.Location = new System.Drawing.Point(305, 555);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(24, 32);
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // lciPrintReceipt
            // 
            this.lciPrintReceipt.ContentHorzAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lciPrintReceipt.ContentVertAlignment = DevExpress.Utils.VertAlignment.Center;
            this.lciPrintReceipt.Control = this.ckPrintReceipt;
            this.lciPrintReceipt.Location = new System.Drawing.Point(0, 453);
            this.lciPrintReceipt.Name = "lciPrintReceipt";
            this.lciPrintReceipt.Size = new System.Drawing.Size(226, 33);
            this.lciPrintReceipt.TextSize = new System.Drawing.Size(0, 0);
            this.lciPrintReceipt.TextVisible = false;
            // 
            // lciEmptySpace
            // 
            this.lciEmptySpace.AllowHotTrack = false;
            this.lciEmptySpace.Location = new System.Drawing.Point(0, 486);
            this.lciEmptySpace.Name = "lciEmptySpace";
            this.lciEmptySpace.Size = new System.Drawing.Size(453, 45);
            this.lciEmptySpace.TextSize = new System.Drawing.Size(0, 0);
            // 
            // lcgApplyLoyaltyCardAction
            // 
            this.lcgApplyLoyaltyCardAction.CustomizationFormText = "Итого к оплате";
            this.lcgApplyLoyaltyCardAction.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lciHitBack,
            this.lciBalance});
            this.lcgApplyLoyaltyCardAction.Location = new System.Drawing.Point(0, 0);
            this.lcgApplyLoyaltyCardAction.Name = "lcgApplyLoyaltyCardAction";
            this.lcgApplyLoyaltyCardAction.OptionsItemText.TextToControlDistance = 3;
            this.lcgApplyLoyaltyCardAction.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.lcgApplyLoyaltyCardAction.Size = new System.Drawing.Size(453, 131);
            this.lcgApplyLoyaltyCardAction.Text = "Баланс";
            this.lcgApplyLoyaltyCardAction.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // lciHitBack
            // 
            this.lciHitBack.AppearanceItemCaption.Font = new System.Drawing.Font("Tahoma", 16F);
            this.lciHitBack.AppearanceItemCaption.Options.UseFont = true;
            this.lciHitBack.Control = this.txtHitBack;
            this.lciHitBack.Location = new System.Drawing.Point(0, 48);
            this.lciHitBack.Name = "lciHitBack";
            this.lciHitBack.Size = new System.Drawing.Size(443, 48);
            this.lciHitBack.Text = "Получено";
            this.lciHitBack.TextSize = new System.Drawing.Size(133, 25);
            // 
            // lciBalance
            // 
            this.lciBalance.AppearanceItemCaption.Font = new System.Drawing.Font("Tahoma", 16F);
            this.lciBalance.AppearanceItemCaption.Options.UseFont = true;
            this.lciBalance.Control = this.txtBalance;
            this.lciBalance.ControlAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.lciBalance.CustomizationFormText = "Сдача";
            this.lciBalance.Location = new System.Drawing.Point(0, 0);
            this.lciBalance.Name = "lciBalance";
            this.lciBalance.Size = new System.Drawing.Size(443, 48);
            this.lciBalance.Text = "Баланс";
            this.lciBalance.TextSize = new System.Drawing.Size(133, 25);
            // 
            // PaymentForm
            // 
            this.AcceptButton = this.BtnPaymentApprove;
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 19F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(457, 591);
            this.Controls.Add(this.layoutControl1);
            this.IconOptions.Icon = ((System.Drawing.Icon)(resources.GetObject("PaymentForm.IconOptions.Icon")));
            this.KeyPreview = true;
            this.Name = "PaymentForm";
            this.Text = "Оплата";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.PaymentForm_FormClosing);
            this.Shown += new System.EventHandler(this.PaymentForm_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.PaymentForm_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ckIsCommerc.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.saleModelBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ckIsSocial.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ckPrintReceipt.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLoyaltyCard.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.loyaltyCardBindigs)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.loyaltyCardSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.customerViewModelBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCustomerPhone.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAmount.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCard.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCash.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHitBack.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBalance.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgLoyaltyCard)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgEmptySpace)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcBtnPaymentApprove)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleSeparator1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcTotalAmount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgCash)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciAmount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgCard)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciIsIsocial)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciIsCommerce)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgSeparator)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcGTotal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciTotalAmount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciCustomerPhone)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcBtnInsertWithoutPayment)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.slblPaymentAppType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgApplyLoyaltyCardDialog)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciPrintReceipt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciEmptySpace)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgApplyLoyaltyCardAction)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciHitBack)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciBalance)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private void btnNewCustomer_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            if (e.Button.Kind == DevExpress.XtraEditors.Controls.ButtonPredefines.Plus)
            {
                var customerForm = new Views.CustomerView.CustomerDetailView();
                customerForm.ShowDialog();
                customerForm.Dispose();
            }
        }


        private void txtLoyaltyCard_AddNewValue(object sender, DevExpress.XtraEditors.Controls.AddNewValueEventArgs e)
        {
            var asd = (((sender as DevExpress.Utils.Win.IPopupControl).PopupWindow as DevExpress.XtraEditors.Popup.PopupSearchLookUpEditForm)).Controls.Find("TextEdit", true)[0].Text;
        }

        private void txtLoyaltyCard_Popup(object sender, EventArgs e)
        {
            try
            {
                var popup = txtLoyaltyCard.GetPopupEditForm();
                var textEdit = popup.Controls.Find("TextEdit", true).FirstOrDefault();
                if (textEdit != null)
                    textEdit.TextChanged += (_, __) =>
                    {
                        if (textEdit.Text.Length != 3)
                            return;
                        customerViewModel.SearchProduct(textEdit.Text);
                    };
            }
            catch (Exception ex)
            {
                ex.ShowError();
            }
        }

        private void txtAmount_ValueChanged(object sender, EventArgs e)
        {
            if (txtAmount.Value < 0)
            {
                txtAmount.ForeColor = Color.Red;
                txtAmount.BackColor = Color.Yellow;
                lciAmount.Text = "Возврат";
            }
            else
            {
                txtAmount.ForeColor = txtCash.ForeColor;
                txtAmount.BackColor = txtCash.BackColor;
                lciAmount.Text = "Сдача";
            }
        }

        private void txtCard_KeyUp(object sender, KeyEventArgs e)
        {
            if (txtCard.Value > saleModel.Amount || txtCard.Value < 0)
            {
                e.Handled = true;
                txtCard.Value = saleModel.Amount;
            }
        }

        private void txtCash_KeyUp(object sender, KeyEventArgs e)
        {
            if (txtCash.Value < 0)
            {
                e.Handled = true;
                txtCash.Value = 0;
            }
        }

        private void txtCard_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Tab || e.KeyCode == Keys.Add)
            {
                txtCash.Focus();
                txtCash.SelectAll();
                e.Handled = true;
            }
        }
        private void txtCash_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Tab || e.KeyCode == Keys.Add)
            {
                txtCard.Focus();
                txtCard.SelectAll();
                e.Handled = true;
            }
        }

        private void RefreshModel()
        {
            var loyaltyCardformModel = new Views.CustomerView.ApplyLoyaltyCardViewModel(saleModel.Model.Id, null);
            loyaltyCardformModel.CancelDiscount();
        }

        private void PaymentForm_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                DialogResult = DialogResult.Cancel;
                this.Close();
            }
            if (e.KeyCode == Keys.F1)
                btnInsertWithoutPayment.PerformClick();

            if (e.KeyCode == Keys.F12)
                btnApplyLoyaltyCardDialog.PerformClick();
        }


        public bool PrintCheque { get => isPrint; set => isPrint = value; }

        private void btnSaveAndPrint_Click(object sender, EventArgs e)
        {
            try
            {
                if (AppSettingsManager.Manager.GetIdentityUserOnPaymentSettings().RequiredOnPayment)
                {
                    var form = new DocumentView.IdentityView.UserIdentityForm();
                    if (form.ShowDialog() != DialogResult.OK)
                    {
                        return;
                    }

                    saleModel.AssignUser(saleModel.Model.Id, form.User, AppConfigManager.ChangeOwnerOnPayment);
                }

                if (isComplete)
                    return;

                isComplete = true;

                saleModelBindingSource.EndEdit();

                ShowLoadingPanel();

                PrintCheque = false;
                ApproveSale(PrintCheque);

                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            catch (Exception ex)
            {
                isComplete = false;
                CloseLoadingPanel();
                ex.ShowError();
                ex.WriteErrorToFile();
            }
            CloseLoadingPanel();
        }

        public BelriRa.Managers.UDS.UdsCustomerResponse UdsCustomer { get; set; }

        private void btnApplyLoyaltyCardDialog_Click(object sender, EventArgs e)
        {
            try
            {
                if (!UserPermisionManager.HasAccess("CHECK_PAYMENT"))
                {
                    return;
                }

                if (PaymentType == PaymentTypeEnum.UDS && global::Managers.UDS.UdsManager.Manager.IsEnable)
                {
                    var formCustom = new Views.UDS.UDSFindeCustomerForm();
                    if (formCustom.ShowDialog() != DialogResult.OK)
                    {
                        return;
                    }

                    UdsCustomer = formCustom.Model;
                }
                else
                {
                    var formModel = new Views.CustomerView.ApplyLoyaltyCard(saleModel.Model.Id);
                    if (formModel.ShowDialog() != DialogResult.OK)
                    {
                        return;
                    }
                }

                saleModel.Load(saleModel.Model.Id);
                if (_isOpenCustomerInfoForm)
                {
                    txtCard.Value = saleModel.Amount;
                }
                ShowDialogLoyattyCard();
                this.Location = new Point(this.Location.X, this.Location.Y - 78);
                lcgApplyLoyaltyCardAction.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                this.Invalidate();
                BtnPaymentApprove.Focus();
                return;
            }
            catch (Exception ex)
            {
                Show();
                ex.ShowError();
            }

        }

        private void PaymentForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                if (DialogResult != DialogResult.OK)
                    LoadData(RefreshModel);
            }
            catch (Exception ex)
            {
                ex.ShowError();
                e.Cancel = true;
            }
        }

        private void ckPrintReceipt_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                AppStateManager.DontPrintReceipt = ckPrintReceipt.Checked;
                RefrehckPrintRecieptState();
            }
            catch (Exception ex)
            {
                ex.ShowError();
            }

        }

        private void IsSocial_OnChecked(object sender, EventArgs e)
        {
            if (ckIsSocial.Checked && ckIsCommerc.Checked)
                ckIsCommerc.Checked = false;
            saleModelBindingSource.EndEdit();
        }

        private void IsCommerc_OnChecked(object sender, EventArgs e)
        {
            if (ckIsSocial.Checked && ckIsCommerc.Checked)
                ckIsSocial.Checked = false;
            saleModelBindingSource.EndEdit();
        }
    }
}
