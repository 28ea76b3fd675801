using NordaRo.Helpers;
namespace BelriRa.Views.DocumentView.SaleView
{
    public class SetDiscountToAllItemsForm : BaseForm
    {
        SetDiscountToAllItemsViewModel viewModel;
        System.ComponentModel.IContainer components;
        DevExpress.XtraDataLayout.DataLayoutControl dataLayoutControl1;
        DevExpress.XtraLayout.LayoutControlGroup Root;
        DevExpress.XtraEditors.CalcEdit SalePriceEdit;
        private System.Windows.Forms.BindingSource bindingSource;
        private DevExpress.XtraEditors.CalcEdit DiscountPercentageEdit;
        private DevExpress.XtraEditors.CalcEdit BasePriceEdit;
        private DevExpress.XtraEditors.CalcEdit DiscountEdit;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlItem DiscountPercentageItem;
        private DevExpress.XtraLayout.LayoutControlItem SalePriceItem;
        private DevExpress.XtraLayout.LayoutControlItem BasePriceItem;
        private DevExpress.XtraLayout.LayoutControlItem DiscountItem;
        private DevExpress.XtraEditors.SimpleButton OkButton;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;

        public SetDiscountToAllItemsViewModel Model
        {
            get => viewModel;
            set => viewModel = value;
        }

        public SetDiscountToAllItemsForm(SetDiscountToAllItemsViewModel model)
        {
            InitializeComponent();
            bindingSource.DataSource = model;
            Model = model;
        }

        void OkButton_Click(object sender, System.EventArgs e)
        {
            try
            {
                if (AppStateManager.User.MaxDiscountPercentage.GetValueOrDefault(0) != 0)
                {
                    if (Model.DiscountPercentage > AppStateManager.User.MaxDiscountPercentage * 100)
                    {
                        throw new System.Exception($"Сиз учун энг юкори чегирма фоизи {AppStateManager.User.MaxDiscountPercentage} фоиздан кам бўлиши керак." +
                                                   $"");
                    }
                }

                DialogResult = System.Windows.Forms.DialogResult.OK;
                Close();
            }
            catch (System.Exception ex)
            {
                ex.ShowError();
            }
        }

        void SetDiscountToAllItemsForm_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Return)
            {
                OkButton.PerformClick();
            }
            if (e.KeyCode == System.Windows.Forms.Keys.Escape)
            {
                DialogResult = System.Windows.Forms.DialogResult.Cancel;
                Close();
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

        void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SetDiscountToAllItemsForm));
            dataLayoutControl1 = new DevExpress.XtraDataLayout.DataLayoutControl();
            OkButton = new DevExpress.XtraEditors.SimpleButton();
            DiscountPercentageEdit = new DevExpress.XtraEditors.CalcEdit();
            bindingSource = new System.Windows.Forms.BindingSource(components);
            DiscountEdit = new DevExpress.XtraEditors.CalcEdit();
            BasePriceEdit = new DevExpress.XtraEditors.CalcEdit();
            SalePriceEdit = new DevExpress.XtraEditors.CalcEdit();
            Root = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            DiscountPercentageItem = new DevExpress.XtraLayout.LayoutControlItem();
            SalePriceItem = new DevExpress.XtraLayout.LayoutControlItem();
            BasePriceItem = new DevExpress.XtraLayout.LayoutControlItem();
            DiscountItem = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            ((System.ComponentModel.ISupportInitialize)(dataLayoutControl1)).BeginInit();
            dataLayoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(DiscountPercentageEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(bindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(DiscountEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(BasePriceEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(SalePriceEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(DiscountPercentageItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(SalePriceItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(BasePriceItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(DiscountItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(emptySpaceItem2)).BeginInit();
            SuspendLayout();
            // 
            // dataLayoutControl1
            // 
            dataLayoutControl1.Controls.Add(OkButton);
            dataLayoutControl1.Controls.Add(DiscountPercentageEdit);
            dataLayoutControl1.Controls.Add(DiscountEdit);
            dataLayoutControl1.Controls.Add(BasePriceEdit);
            dataLayoutControl1.Controls.Add(SalePriceEdit);
            dataLayoutControl1.DataSource = bindingSource;
            dataLayoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            dataLayoutControl1.Location = new System.Drawing.Point(0, 0);
            dataLayoutControl1.Name = "dataLayoutControl1";
            dataLayoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(729, 0, 650, 400);
            dataLayoutControl1.Root = Root;
            dataLayoutControl1.Size = new System.Drawing.Size(438, 197);
            dataLayoutControl1.TabIndex = 0;
            dataLayoutControl1.Text = "dataLayoutControl1";
            // 
            // OkButton
            // 
            OkButton.Location = new System.Drawing.Point(281, 161);
            OkButton.MaximumSize = new System.Drawing.Size(145, 0);
            OkButton.MinimumSize = new System.Drawing.Size(145, 0);
            OkButton.Name = "OkButton";
            OkButton.Size = new System.Drawing.Size(145, 24);
            OkButton.StyleController = dataLayoutControl1;
            OkButton.TabIndex = 12;
            OkButton.Text = "ОК";
            OkButton.Click += OkButton_Click;
            // 
            // DiscountPercentageEdit
            // 
            DiscountPercentageEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", bindingSource, "DiscountPercentage", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            DiscountPercentageEdit.Location = new System.Drawing.Point(237, 72);
            DiscountPercentageEdit.Name = "DiscountPercentageEdit";
            DiscountPercentageEdit.Properties.Appearance.Options.UseTextOptions = true;
            DiscountPercentageEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            DiscountPercentageEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            DiscountPercentageEdit.Properties.DisplayFormat.FormatString = "n2";
            DiscountPercentageEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            DiscountPercentageEdit.Properties.EditFormat.FormatString = "n2";
            DiscountPercentageEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            DiscountPercentageEdit.Properties.Mask.UseMaskAsDisplayFormat = true;
            DiscountPercentageEdit.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.NumericMaskManager));
            DiscountPercentageEdit.Properties.MaskSettings.Set("mask", "n2");
            DiscountPercentageEdit.Size = new System.Drawing.Size(189, 26);
            DiscountPercentageEdit.StyleController = dataLayoutControl1;
            DiscountPercentageEdit.TabIndex = 10;
            // 
            // bindingSource
            // 
            bindingSource.DataSource = typeof(SetDiscountToAllItemsViewModel);
            // 
            // DiscountEdit
            // 
            DiscountEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", bindingSource, "Discount", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            DiscountEdit.Location = new System.Drawing.Point(237, 12);
            DiscountEdit.Name = "DiscountEdit";
            DiscountEdit.Properties.Appearance.Options.UseTextOptions = true;
            DiscountEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            DiscountEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            DiscountEdit.Properties.DisplayFormat.FormatString = "n2";
            DiscountEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            DiscountEdit.Properties.EditFormat.FormatString = "n2";
            DiscountEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            DiscountEdit.Properties.Mask.UseMaskAsDisplayFormat = true;
            DiscountEdit.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.NumericMaskManager));
            DiscountEdit.Properties.MaskSettings.Set("mask", "n2");
            DiscountEdit.Size = new System.Drawing.Size(189, 26);
            DiscountEdit.StyleController = dataLayoutControl1;
            DiscountEdit.TabIndex = 9;
            // 
            // BasePriceEdit
            // 
            BasePriceEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", bindingSource, "BasePrice", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            BasePriceEdit.Location = new System.Drawing.Point(237, 42);
            BasePriceEdit.Name = "BasePriceEdit";
            BasePriceEdit.Properties.Appearance.Options.UseTextOptions = true;
            BasePriceEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            BasePriceEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            BasePriceEdit.Properties.Mask.UseMaskAsDisplayFormat = true;
            BasePriceEdit.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.NumericMaskManager));
            BasePriceEdit.Properties.ReadOnly = true;
            BasePriceEdit.Size = new System.Drawing.Size(189, 26);
            BasePriceEdit.StyleController = dataLayoutControl1;
            BasePriceEdit.TabIndex = 10;
            BasePriceEdit.TabStop = false;
            // 
            // SalePriceEdit
            // 
            SalePriceEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", bindingSource, "SalePrice", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            SalePriceEdit.Location = new System.Drawing.Point(237, 102);
            SalePriceEdit.Name = "SalePriceEdit";
            SalePriceEdit.Properties.Appearance.Options.UseTextOptions = true;
            SalePriceEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            SalePriceEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            SalePriceEdit.Properties.DisplayFormat.FormatString = "n2";
            SalePriceEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            SalePriceEdit.Properties.EditFormat.FormatString = "n2";
            SalePriceEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            SalePriceEdit.Properties.Mask.UseMaskAsDisplayFormat = true;
            SalePriceEdit.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.NumericMaskManager));
            SalePriceEdit.Properties.MaskSettings.Set("mask", "n2");
            SalePriceEdit.Size = new System.Drawing.Size(189, 26);
            SalePriceEdit.StyleController = dataLayoutControl1;
            SalePriceEdit.TabIndex = 11;
            // 
            // Root
            // 
            Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.False;
            Root.GroupBordersVisible = false;
            Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlGroup1 });
            Root.Name = "Root";
            Root.Size = new System.Drawing.Size(438, 197);
            Root.TextVisible = false;
            // 
            // layoutControlGroup1
            // 
            layoutControlGroup1.AllowDrawBackground = false;
            layoutControlGroup1.GroupBordersVisible = false;
            layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { SalePriceItem, BasePriceItem, DiscountItem, layoutControlItem1, emptySpaceItem1, emptySpaceItem2, DiscountPercentageItem });
            layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            layoutControlGroup1.Name = "layoutControlGroup1";
            layoutControlGroup1.Size = new System.Drawing.Size(418, 177);
            // 
            // DiscountPercentageItem
            // 
            DiscountPercentageItem.Control = DiscountPercentageEdit;
            DiscountPercentageItem.Location = new System.Drawing.Point(0, 60);
            DiscountPercentageItem.Name = "DiscountPercentageItem";
            DiscountPercentageItem.Size = new System.Drawing.Size(418, 30);
            DiscountPercentageItem.Text = "Охирги ⅈлгари чегирма фоизи,%";
            DiscountPercentageItem.TextSize = new System.Drawing.Size(213, 19);
            // 
            // SalePriceItem
            // 
            SalePriceItem.Control = DiscountEdit;
            SalePriceItem.Location = new System.Drawing.Point(0, 0);
            SalePriceItem.Name = "SalePriceItem";
            SalePriceItem.Size = new System.Drawing.Size(418, 30);
            SalePriceItem.Text = "Ҳамма товар учун чегирма соми";
            SalePriceItem.TextSize = new System.Drawing.Size(213, 19);
            // 
            // BasePriceItem
            // 
            BasePriceItem.Control = BasePriceEdit;
            BasePriceItem.Location = new System.Drawing.Point(0, 30);
            BasePriceItem.Name = "BasePriceItem";
            BasePriceItem.Size = new System.Drawing.Size(418, 30);
            BasePriceItem.Text = "Ҳамма товар учун асосий узунлиги";
            BasePriceItem.TextSize = new System.Drawing.Size(213, 19);
            // 
            // DiscountItem
            // 
            DiscountItem.Control = SalePriceEdit;
            DiscountItem.Location = new System.Drawing.Point(0, 90);
            DiscountItem.Name = "DiscountItem";
            DiscountItem.Size = new System.Drawing.Size(418, 30);
            DiscountItem.Text = "Ҳамма товар учун сотиш нархи";
            DiscountItem.TextSize = new System.Drawing.Size(213, 19);
            // 
            // layoutControlItem1
            // 
            layoutControlItem1.Control = OkButton;
            layoutControlItem1.Location = new System.Drawing.Point(269, 149);
            layoutControlItem1.Name = "layoutControlItem1";
            layoutControlItem1.Size = new System.Drawing.Size(149, 28);
            layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem1.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            emptySpaceItem1.AllowHotTrack = false;
            emptySpaceItem1.Location = new System.Drawing.Point(0, 120);
            emptySpaceItem1.Name = "emptySpaceItem1";
            emptySpaceItem1.Size = new System.Drawing.Size(418, 29);
            emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem2
            // 
            emptySpaceItem2.AllowHotTrack = false;
            emptySpaceItem2.Location = new System.Drawing.Point(0, 149);
            emptySpaceItem2.Name = "emptySpaceItem2";
            emptySpaceItem2.Size = new System.Drawing.Size(269, 28);
            emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
            // 
            // SetDiscountToAllItemsForm
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(9F, 19F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(438, 197);
            Controls.Add(dataLayoutControl1);
            IconOptions.Icon = (System.Drawing.Icon)resources.GetObject("SetSalePriceForm.IconOptions.Icon");
            KeyPreview = true;
            Name = "SetDiscountToAllItemsForm";
            Text = "Ҳамма товарга чегирма киритиш";
            KeyUp += SetDiscountToAllItemsForm_KeyUp;
            ((System.ComponentModel.ISupportInitialize)(dataLayoutControl1)).EndInit();
            dataLayoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(DiscountPercentageEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(bindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(DiscountEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(BasePriceEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(SalePriceEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(DiscountPercentageItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(SalePriceItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(BasePriceItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(DiscountItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(emptySpaceItem2)).EndInit();
            ResumeLayout(false);
        }
    }
}
