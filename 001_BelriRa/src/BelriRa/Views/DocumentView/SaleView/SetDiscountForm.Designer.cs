using System;
using BelriRa.Helpers;
using NordaRo.Helpers;

namespace BelriRa.Views.DocumentView.SaleView
{
    public class SetDiscountForm : BaseForm
    {
        private DiscountSaleItem _model;
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.BindingSource discountSaleItemBindingSource;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private DevExpress.XtraDataLayout.DataLayoutControl dataLayoutControl1;
        private DevExpress.XtraEditors.SimpleButton btnSetDiscount;
        private DevExpress.XtraEditors.TextEdit productNameTextEdit;
        private DevExpress.XtraEditors.TextEdit saleDateTextEdit;
        private DevExpress.XtraEditors.TextEdit priceTextEdit;
        private DevExpress.XtraEditors.CalcEdit costPriceCalcEdit;
        private DevExpress.XtraEditors.CalcEdit formattedDiscountSumCalcEdit;
        private DevExpress.XtraEditors.CalcEdit discountSumCalcEdit;
        private DevExpress.XtraEditors.CalcEdit discountPercentageCalcEdit;
        private DevExpress.XtraEditors.CalcEdit discountAmountCalcEdit;
        private DevExpress.XtraEditors.CalcEdit totalSumCalcEdit;
        private DevExpress.XtraEditors.CalcEdit pacCalcEdit;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControl1;
        private DevExpress.XtraLayout.LayoutControlItem productNameItem;
        private DevExpress.XtraLayout.LayoutControlItem saleDateItem;
        private DevExpress.XtraLayout.LayoutControlItem dateLabelItem;
        private DevExpress.XtraLayout.LayoutControlItem costPriceCalcEditItem;
        private DevExpress.XtraLayout.LayoutControlItem formattedDiscountSumItem;
        private DevExpress.XtraLayout.LayoutControlItem discountSumCalcEditItem;
        private DevExpress.XtraLayout.LayoutControlItem discountPercentageCalcEditItem;
        private DevExpress.XtraLayout.LayoutControlItem discountAmountCalcEditItem;
        private DevExpress.XtraLayout.LayoutControlItem totalSumCalcEditItem;
        private DevExpress.XtraLayout.LayoutControlItem pacCalcEdiItem;
        private DevExpress.XtraLayout.LayoutControlItem btnSetDiscountItem;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem3;

        public DiscountSaleItem Model
        {
            get => _model;
            set => _model = value;
        }

        public SetDiscountForm(DiscountSaleItem model)
        {
            InitializeComponent();
            discountSaleItemBindingSource.DataSource = model;
            Model = model;
        }

        private void SetDiscountForm_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Return)
            {
                this.btnSetDiscount.PerformClick();
            }

            if (e.KeyCode == System.Windows.Forms.Keys.Escape)
            {
                this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
                this.Close();
            }
        }

        private void btnSetDiscount_Click(object sender, System.EventArgs e)
        {
            try
            {
                if (AppStateManager.User.MaxDiscountPercentage.GetValueOrDefault() != 0)
                {
                    if (Model.DiscountPercentage > (AppStateManager.User.MaxDiscountPercentage.Value * 100))
                        throw new Exception(string.Format(Properties.Resources.MaxAllowedDiscountPercentage_1, AppStateManager.User.MaxDiscountPercentage.Value) + Properties.Resources.MaxAllowedDiscountPercentage_2);
                }
                this.DialogResult = System.Windows.Forms.DialogResult.OK;
                this.Close();
            }
            catch (Exception exc)
            {
                exc.ShowError();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SetDiscountForm));
            this.discountSaleItemBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.dataLayoutControl1 = new DevExpress.XtraDataLayout.DataLayoutControl();
            this.btnSetDiscount = new DevExpress.XtraEditors.SimpleButton();
            this.productNameTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.saleDateTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.priceTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.costPriceCalcEdit = new DevExpress.XtraEditors.CalcEdit();
            this.formattedDiscountSumCalcEdit = new DevExpress.XtraEditors.CalcEdit();
            this.discountSumCalcEdit = new DevExpress.XtraEditors.CalcEdit();
            this.discountPercentageCalcEdit = new DevExpress.XtraEditors.CalcEdit();
            this.discountAmountCalcEdit = new DevExpress.XtraEditors.CalcEdit();
            this.totalSumCalcEdit = new DevExpress.XtraEditors.CalcEdit();
            this.pacCalcEdit = new DevExpress.XtraEditors.CalcEdit();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.formattedDiscountSumItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.pacCalcEdiItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.discountAmountCalcEditItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.discountPercentageCalcEditItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.discountSumCalcEditItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.costPriceCalcEditItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.btnSetDiscountItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.totalSumCalcEditItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.productNameItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.saleDateItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.dateLabelItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem3 = new DevExpress.XtraLayout.EmptySpaceItem();
            ((System.ComponentModel.ISupportInitialize)(this.discountSaleItemBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataLayoutControl1)).BeginInit();
            this.dataLayoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.productNameTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.saleDateTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.priceTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.costPriceCalcEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.formattedDiscountSumCalcEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.discountSumCalcEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.discountPercentageCalcEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.discountAmountCalcEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.totalSumCalcEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pacCalcEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.formattedDiscountSumItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pacCalcEdiItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.discountAmountCalcEditItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.discountPercentageCalcEditItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.discountSumCalcEditItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.costPriceCalcEditItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnSetDiscountItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.totalSumCalcEditItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.productNameItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.saleDateItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateLabelItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).BeginInit();
            this.SuspendLayout();
            // 
            // discountSaleItemBindingSource
            // 
            this.discountSaleItemBindingSource.DataSource = typeof(DiscountSaleItem);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(61, 4);
            // 
            // dataLayoutControl1
            // 
            this.dataLayoutControl1.Controls.Add(this.btnSetDiscount);
            this.dataLayoutControl1.Controls.Add(this.productNameTextEdit);
            this.dataLayoutControl1.Controls.Add(this.saleDateTextEdit);
            this.dataLayoutControl1.Controls.Add(this.priceTextEdit);
            this.dataLayoutControl1.Controls.Add(this.costPriceCalcEdit);
            this.dataLayoutControl1.Controls.Add(this.formattedDiscountSumCalcEdit);
            this.dataLayoutControl1.Controls.Add(this.discountSumCalcEdit);
            this.dataLayoutControl1.Controls.Add(this.discountPercentageCalcEdit);
            this.dataLayoutControl1.Controls.Add(this.discountAmountCalcEdit);
            this.dataLayoutControl1.Controls.Add(this.totalSumCalcEdit);
            this.dataLayoutControl1.Controls.Add(this.pacCalcEdit);
            this.dataLayoutControl1.DataSource = this.discountSaleItemBindingSource;
            this.dataLayoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataLayoutControl1.Location = new System.Drawing.Point(0, 0);
            this.dataLayoutControl1.Name = "dataLayoutControl1";
            this.dataLayoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(732, 174, 650, 400);
            this.dataLayoutControl1.Root = this.Root;
            this.dataLayoutControl1.Size = new System.Drawing.Size(494, 448);
            this.dataLayoutControl1.TabIndex = 1;
            this.dataLayoutControl1.Text = "dataLayoutControl1";
            // 
            // btnSetDiscount
            // 
            this.btnSetDiscount.Location = new System.Drawing.Point(337, 412);
            this.btnSetDiscount.MaximumSize = new System.Drawing.Size(145, 0);
            this.btnSetDiscount.MinimumSize = new System.Drawing.Size(145, 0);
            this.btnSetDiscount.Name = "btnSetDiscount";
            this.btnSetDiscount.Size = new System.Drawing.Size(145, 24);
            this.btnSetDiscount.StyleController = this.dataLayoutControl1;
            this.btnSetDiscount.TabIndex = 14;
            this.btnSetDiscount.TabStop = false;
            this.btnSetDiscount.Text = "Применить";
            this.btnSetDiscount.Click += new System.EventHandler(this.btnSetDiscount_Click);
            // 
            // productNameTextEdit
            // 
            this.productNameTextEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.discountSaleItemBindingSource, "ProductName", true));
            this.productNameTextEdit.Location = new System.Drawing.Point(24, 46);
            this.productNameTextEdit.Name = "productNameTextEdit";
            this.productNameTextEdit.Properties.AllowFocused = false;
            this.productNameTextEdit.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 16F);
            this.productNameTextEdit.Properties.Appearance.Options.UseFont = true;
            this.productNameTextEdit.Properties.ReadOnly = true;
            this.productNameTextEdit.Size = new System.Drawing.Size(446, 32);
            this.productNameTextEdit.StyleController = this.dataLayoutControl1;
            this.productNameTextEdit.TabIndex = 4;
            this.productNameTextEdit.TabStop = false;
            // 
            // saleDateTextEdit
            // 
            this.saleDateTextEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.discountSaleItemBindingSource, "SaleDate", true));
            this.saleDateTextEdit.Location = new System.Drawing.Point(24, 104);
            this.saleDateTextEdit.Name = "saleDateTextEdit";
            this.saleDateTextEdit.Properties.AllowFocused = false;
            this.saleDateTextEdit.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 16F);
            this.saleDateTextEdit.Properties.Appearance.Options.UseFont = true;
            this.saleDateTextEdit.Properties.ReadOnly = true;
            this.saleDateTextEdit.Size = new System.Drawing.Size(446, 32);
            this.saleDateTextEdit.StyleController = this.dataLayoutControl1;
            this.saleDateTextEdit.TabIndex = 5;
            this.saleDateTextEdit.TabStop = false;
            // 
            // priceTextEdit
            // 
            this.priceTextEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.discountSaleItemBindingSource, "SalePrice", true));
            this.priceTextEdit.Location = new System.Drawing.Point(80, 140);
            this.priceTextEdit.Name = "priceTextEdit";
            this.priceTextEdit.Properties.AllowFocused = false;
            this.priceTextEdit.Properties.ReadOnly = true;
            this.priceTextEdit.Size = new System.Drawing.Size(159, 26);
            this.priceTextEdit.StyleController = this.dataLayoutControl1;
            this.priceTextEdit.TabIndex = 6;
            this.priceTextEdit.TabStop = false;
            // 
            // costPriceCalcEdit
            // 
            this.costPriceCalcEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.discountSaleItemBindingSource, "CostPrice", true));
            this.costPriceCalcEdit.Location = new System.Drawing.Point(237, 182);
            this.costPriceCalcEdit.Name = "costPriceCalcEdit";
            this.costPriceCalcEdit.Properties.AllowFocused = false;
            this.costPriceCalcEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.costPriceCalcEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.costPriceCalcEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.costPriceCalcEdit.Properties.DisplayFormat.FormatString = "n2";
            this.costPriceCalcEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.costPriceCalcEdit.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.costPriceCalcEdit.Properties.MaskSettings.Set("defaultMaskDisplayFormat", "n2");
            this.costPriceCalcEdit.Properties.ReadOnly = true;
            this.costPriceCalcEdit.Size = new System.Drawing.Size(245, 26);
            this.costPriceCalcEdit.StyleController = this.dataLayoutControl1;
            this.costPriceCalcEdit.TabIndex = 7;
            this.costPriceCalcEdit.TabStop = false;
            // 
            // formattedDiscountSumCalcEdit
            // 
            this.formattedDiscountSumCalcEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.discountSaleItemBindingSource, "Discount", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.formattedDiscountSumCalcEdit.Location = new System.Drawing.Point(237, 242);
            this.formattedDiscountSumCalcEdit.Name = "formattedDiscountSumCalcEdit";
            this.formattedDiscountSumCalcEdit.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            this.formattedDiscountSumCalcEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.formattedDiscountSumCalcEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.formattedDiscountSumCalcEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.formattedDiscountSumCalcEdit.Properties.DisplayFormat.FormatString = "n2";
            this.formattedDiscountSumCalcEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.formattedDiscountSumCalcEdit.Properties.EditFormat.FormatString = "n2";
            this.formattedDiscountSumCalcEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.formattedDiscountSumCalcEdit.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.formattedDiscountSumCalcEdit.Properties.MaskSettings.Set("defaultMaskDisplayFormat", "n2");
            this.formattedDiscountSumCalcEdit.Size = new System.Drawing.Size(245, 26);
            this.formattedDiscountSumCalcEdit.StyleController = this.dataLayoutControl1;
            this.formattedDiscountSumCalcEdit.TabIndex = 8;
            // 
            // discountSumCalcEdit
            // 
            this.discountSumCalcEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.discountSaleItemBindingSource, "SaleDiscountSum", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.discountSumCalcEdit.Location = new System.Drawing.Point(237, 212);
            this.discountSumCalcEdit.Name = "discountSumCalcEdit";
            this.discountSumCalcEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.discountSumCalcEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.discountSumCalcEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.discountSumCalcEdit.Properties.DisplayFormat.FormatString = "n2";
            this.discountSumCalcEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.discountSumCalcEdit.Properties.EditFormat.FormatString = "n2";
            this.discountSumCalcEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.discountSumCalcEdit.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.discountSumCalcEdit.Properties.MaskSettings.Set("defaultMaskDisplayFormat", "n2");
            this.discountSumCalcEdit.Size = new System.Drawing.Size(245, 26);
            this.discountSumCalcEdit.StyleController = this.dataLayoutControl1;
            this.discountSumCalcEdit.TabIndex = 9;
            // 
            // discountPercentageCalcEdit
            // 
            this.discountPercentageCalcEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.discountSaleItemBindingSource, "DiscountPercentage", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.discountPercentageCalcEdit.Location = new System.Drawing.Point(237, 332);
            this.discountPercentageCalcEdit.Name = "discountPercentageCalcEdit";
            this.discountPercentageCalcEdit.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            this.discountPercentageCalcEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.discountPercentageCalcEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.discountPercentageCalcEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.discountPercentageCalcEdit.Properties.DisplayFormat.FormatString = "n2";
            this.discountPercentageCalcEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.discountPercentageCalcEdit.Properties.EditFormat.FormatString = "n2";
            this.discountPercentageCalcEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.discountPercentageCalcEdit.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.discountPercentageCalcEdit.Properties.MaskSettings.Set("defaultMaskDisplayFormat", "n2");
            this.discountPercentageCalcEdit.Size = new System.Drawing.Size(245, 26);
            this.discountPercentageCalcEdit.StyleController = this.dataLayoutControl1;
            this.discountPercentageCalcEdit.TabIndex = 10;
            // 
            // discountAmountCalcEdit
            // 
            this.discountAmountCalcEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.discountSaleItemBindingSource, "DiscountAmount", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.discountAmountCalcEdit.Location = new System.Drawing.Point(237, 272);
            this.discountAmountCalcEdit.Name = "discountAmountCalcEdit";
            this.discountAmountCalcEdit.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            this.discountAmountCalcEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.discountAmountCalcEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.discountAmountCalcEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.discountAmountCalcEdit.Properties.DisplayFormat.FormatString = "n2";
            this.discountAmountCalcEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.discountAmountCalcEdit.Properties.EditFormat.FormatString = "n2";
            this.discountAmountCalcEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.discountAmountCalcEdit.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.discountAmountCalcEdit.Properties.MaskSettings.Set("defaultMaskDisplayFormat", "n2");
            this.discountAmountCalcEdit.Size = new System.Drawing.Size(245, 26);
            this.discountAmountCalcEdit.StyleController = this.dataLayoutControl1;
            this.discountAmountCalcEdit.TabIndex = 11;
            // 
            // totalSumCalcEdit
            // 
            this.totalSumCalcEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.discountSaleItemBindingSource, "TotalSoldPrice", true));
            this.totalSumCalcEdit.Location = new System.Drawing.Point(237, 302);
            this.totalSumCalcEdit.Name = "totalSumCalcEdit";
            this.totalSumCalcEdit.Properties.AllowFocused = false;
            this.totalSumCalcEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.totalSumCalcEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.totalSumCalcEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.totalSumCalcEdit.Properties.DisplayFormat.FormatString = "n2";
            this.totalSumCalcEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.totalSumCalcEdit.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.totalSumCalcEdit.Properties.MaskSettings.Set("defaultMaskDisplayFormat", "n2");
            this.totalSumCalcEdit.Properties.ReadOnly = true;
            this.totalSumCalcEdit.Size = new System.Drawing.Size(245, 26);
            this.totalSumCalcEdit.StyleController = this.dataLayoutControl1;
            this.totalSumCalcEdit.TabIndex = 12;
            this.totalSumCalcEdit.TabStop = false;
            // 
            // pacCalcEdit
            // 
            this.pacCalcEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.discountSaleItemBindingSource, "Pac", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.pacCalcEdit.Location = new System.Drawing.Point(237, 362);
            this.pacCalcEdit.Name = "pacCalcEdit";
            this.pacCalcEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.pacCalcEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.pacCalcEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.pacCalcEdit.Properties.DisplayFormat.FormatString = "n2";
            this.pacCalcEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.pacCalcEdit.Properties.EditFormat.FormatString = "n2";
            this.pacCalcEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.pacCalcEdit.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.pacCalcEdit.Properties.MaskSettings.Set("defaultMaskDisplayFormat", "n2");
            this.pacCalcEdit.Size = new System.Drawing.Size(245, 26);
            this.pacCalcEdit.StyleController = this.dataLayoutControl1;
            this.pacCalcEdit.TabIndex = 13;
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControl1});
            this.Root.Name = "Root";
            this.Root.Size = new System.Drawing.Size(494, 448);
            this.Root.TextVisible = false;
            // 
            // layoutControl1
            // 
            this.layoutControl1.AllowDrawBackground = false;
            this.layoutControl1.GroupBordersVisible = false;
            this.layoutControl1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.formattedDiscountSumItem,
            this.pacCalcEdiItem,
            this.discountAmountCalcEditItem,
            this.discountPercentageCalcEditItem,
            this.discountSumCalcEditItem,
            this.emptySpaceItem1,
            this.emptySpaceItem2,
            this.costPriceCalcEditItem,
            this.btnSetDiscountItem,
            this.totalSumCalcEditItem,
            this.layoutControlGroup1});
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControlGroup1";
            this.layoutControl1.Size = new System.Drawing.Size(474, 428);
            // 
            // formattedDiscountSumItem
            // 
            this.formattedDiscountSumItem.Control = this.formattedDiscountSumCalcEdit;
            this.formattedDiscountSumItem.Location = new System.Drawing.Point(0, 230);
            this.formattedDiscountSumItem.Name = "formattedDiscountSumItem";
            this.formattedDiscountSumItem.Size = new System.Drawing.Size(474, 30);
            this.formattedDiscountSumItem.Text = "Скидка";
            this.formattedDiscountSumItem.TextSize = new System.Drawing.Size(213, 19);
            // 
            // pacCalcEdiItem
            // 
            this.pacCalcEdiItem.Control = this.pacCalcEdit;
            this.pacCalcEdiItem.Location = new System.Drawing.Point(0, 350);
            this.pacCalcEdiItem.Name = "pacCalcEdiItem";
            this.pacCalcEdiItem.Size = new System.Drawing.Size(474, 30);
            this.pacCalcEdiItem.Text = "ПАК";
            this.pacCalcEdiItem.TextSize = new System.Drawing.Size(213, 19);
            // 
            // discountAmountCalcEditItem
            // 
            this.discountAmountCalcEditItem.Control = this.discountAmountCalcEdit;
            this.discountAmountCalcEditItem.Location = new System.Drawing.Point(0, 260);
            this.discountAmountCalcEditItem.Name = "discountAmountCalcEditItem";
            this.discountAmountCalcEditItem.Size = new System.Drawing.Size(474, 30);
            this.discountAmountCalcEditItem.Text = "Скидка в сумме";
            this.discountAmountCalcEditItem.TextSize = new System.Drawing.Size(213, 19);
            // 
            // discountPercentageCalcEditItem
            // 
            this.discountPercentageCalcEditItem.Control = this.discountPercentageCalcEdit;
            this.discountPercentageCalcEditItem.Location = new System.Drawing.Point(0, 320);
            this.discountPercentageCalcEditItem.Name = "discountPercentageCalcEditItem";
            this.discountPercentageCalcEditItem.Size = new System.Drawing.Size(474, 30);
            this.discountPercentageCalcEditItem.Text = "Скидка в процентах(%)";
            this.discountPercentageCalcEditItem.TextSize = new System.Drawing.Size(213, 19);
            // 
            // discountSumCalcEditItem
            // 
            this.discountSumCalcEditItem.Control = this.discountSumCalcEdit;
            this.discountSumCalcEditItem.Location = new System.Drawing.Point(0, 200);
            this.discountSumCalcEditItem.Name = "discountSumCalcEditItem";
            this.discountSumCalcEditItem.Size = new System.Drawing.Size(474, 30);
            this.discountSumCalcEditItem.Text = "Скидка";
            this.discountSumCalcEditItem.TextSize = new System.Drawing.Size(213, 19);
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.Location = new System.Drawing.Point(0, 380);
            this.emptySpaceItem1.Name = "emptySpaceItem2";
            this.emptySpaceItem1.Size = new System.Drawing.Size(474, 20);
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem2
            // 
            this.emptySpaceItem2.AllowHotTrack = false;
            this.emptySpaceItem2.Location = new System.Drawing.Point(0, 400);
            this.emptySpaceItem2.Name = "emptySpaceItem3";
            this.emptySpaceItem2.Size = new System.Drawing.Size(325, 28);
            this.emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
            // 
            // costPriceCalcEditItem
            // 
            this.costPriceCalcEditItem.Control = this.costPriceCalcEdit;
            this.costPriceCalcEditItem.Location = new System.Drawing.Point(0, 170);
            this.costPriceCalcEditItem.Name = "costPriceCalcEditItem";
            this.costPriceCalcEditItem.Size = new System.Drawing.Size(474, 30);
            this.costPriceCalcEditItem.Text = "Себестоимость";
            this.costPriceCalcEditItem.TextSize = new System.Drawing.Size(213, 19);
            // 
            // btnSetDiscountItem
            // 
            this.btnSetDiscountItem.Control = this.btnSetDiscount;
            this.btnSetDiscountItem.Location = new System.Drawing.Point(325, 400);
            this.btnSetDiscountItem.Name = "btnSetDiscountItem";
            this.btnSetDiscountItem.Size = new System.Drawing.Size(149, 28);
            this.btnSetDiscountItem.TextSize = new System.Drawing.Size(0, 0);
            this.btnSetDiscountItem.TextVisible = false;
            // 
            // totalSumCalcEditItem
            // 
            this.totalSumCalcEditItem.Control = this.totalSumCalcEdit;
            this.totalSumCalcEditItem.Location = new System.Drawing.Point(0, 290);
            this.totalSumCalcEditItem.Name = "totalSumCalcEditItem";
            this.totalSumCalcEditItem.Size = new System.Drawing.Size(474, 30);
            this.totalSumCalcEditItem.Text = "Сумма";
            this.totalSumCalcEditItem.TextSize = new System.Drawing.Size(213, 19);
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.productNameItem,
            this.saleDateItem,
            this.dateLabelItem,
            this.emptySpaceItem3});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "layoutControlGroup2";
            this.layoutControlGroup1.Size = new System.Drawing.Size(474, 170);
            this.layoutControlGroup1.Text = "layoutControlGroup1";
            this.layoutControlGroup1.TextVisible = false;
            // 
            // productNameItem
            // 
            this.productNameItem.Control = this.productNameTextEdit;
            this.productNameItem.Location = new System.Drawing.Point(0, 0);
            this.productNameItem.Name = "productNameItem";
            this.productNameItem.Size = new System.Drawing.Size(450, 58);
            this.productNameItem.Text = "Товар";
            this.productNameItem.TextLocation = DevExpress.Utils.Locations.Top;
            this.productNameItem.TextSize = new System.Drawing.Size(213, 19);
            // 
            // saleDateItem
            // 
            this.saleDateItem.Control = this.saleDateTextEdit;
            this.saleDateItem.Location = new System.Drawing.Point(0, 58);
            this.saleDateItem.Name = "saleDateItem";
            this.saleDateItem.Size = new System.Drawing.Size(450, 58);
            this.saleDateItem.Text = "Дата продажи";
            this.saleDateItem.TextLocation = DevExpress.Utils.Locations.Top;
            this.saleDateItem.TextSize = new System.Drawing.Size(213, 19);
            // 
            // dateLabelItem
            // 
            this.dateLabelItem.Control = this.priceTextEdit;
            this.dateLabelItem.Location = new System.Drawing.Point(0, 116);
            this.dateLabelItem.Name = "dateLabelItem";
            this.dateLabelItem.Size = new System.Drawing.Size(219, 30);
            this.dateLabelItem.Text = "Цена:";
            this.dateLabelItem.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.dateLabelItem.TextSize = new System.Drawing.Size(51, 19);
            this.dateLabelItem.TextToControlDistance = 5;
            // 
            // emptySpaceItem3
            // 
            this.emptySpaceItem3.AllowHotTrack = false;
            this.emptySpaceItem3.Location = new System.Drawing.Point(219, 116);
            this.emptySpaceItem3.Name = "emptySpaceItem1";
            this.emptySpaceItem3.Size = new System.Drawing.Size(231, 30);
            this.emptySpaceItem3.TextSize = new System.Drawing.Size(0, 0);
            // 
            // SetDiscountForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 19F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(494, 448);
            this.Controls.Add(this.dataLayoutControl1);
            this.IconOptions.Icon = ((System.Drawing.Icon)(resources.GetObject("SetDiscountForm.IconOptions.Icon")));
            this.KeyPreview = true;
            this.Name = "SetDiscountForm";
            this.Text = "Скидка";
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.SetDiscountForm_KeyUp);
            ((System.ComponentModel.ISupportInitialize)(this.discountSaleItemBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataLayoutControl1)).EndInit();
            this.dataLayoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.productNameTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.saleDateTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.priceTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.costPriceCalcEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.formattedDiscountSumCalcEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.discountSumCalcEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.discountPercentageCalcEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.discountAmountCalcEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.totalSumCalcEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pacCalcEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.formattedDiscountSumItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pacCalcEdiItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.discountAmountCalcEditItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.discountPercentageCalcEditItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.discountSumCalcEditItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.costPriceCalcEditItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnSetDiscountItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.totalSumCalcEditItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.productNameItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.saleDateItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateLabelItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
