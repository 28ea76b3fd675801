namespace BelriRa.Views.RestView {
    partial class RestItemDetailView {
        private System.Windows.Forms.BindingSource itemBindingSource;
        private DevExpress.XtraDataLayout.DataLayoutControl dataLayoutControl1;
        private DevExpress.XtraEditors.TextEdit MNameTextEdit;
        private DevExpress.XtraEditors.TextEdit MManufacturerIdTextEdit;
        private DevExpress.XtraEditors.TextEdit PriceTextEdit;
        private DevExpress.XtraEditors.TextEdit RcountTextEdit;
        private DevExpress.XtraEditors.TextEdit PromoTextEdit;
        private DevExpress.XtraEditors.DateEdit CreatedAtDateEdit;
        private DevExpress.XtraEditors.TextEdit InternationalNameTextEdit;
        private DevExpress.XtraEditors.TextEdit MBarcodeTextEdit;
        private DevExpress.XtraEditors.DateEdit IncomeDateEdit;
        private DevExpress.XtraEditors.TextEdit BoxIdTextEdit;
        private DevExpress.XtraEditors.TextEdit NisbyTextEdit;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup3;
        private DevExpress.XtraLayout.LayoutControlItem mManufacturerIdItem;
        private DevExpress.XtraLayout.LayoutControlItem priceItem;
        private DevExpress.XtraLayout.LayoutControlItem rcountItem;
        private DevExpress.XtraLayout.LayoutControlItem promoItem;
        private DevExpress.XtraLayout.LayoutControlItem createdAtItem;
        private DevExpress.XtraLayout.LayoutControlItem internationalNameItem;
        private DevExpress.XtraLayout.LayoutControlItem mBarcodeItem;
        private DevExpress.XtraLayout.LayoutControlItem incomeDateItem;
        private DevExpress.XtraLayout.LayoutControlItem boxIdItem;
        private DevExpress.XtraLayout.LayoutControlItem nisbyItem;
        private DevExpress.XtraEditors.SimpleButton buttonCancel;
        private DevExpress.XtraEditors.SimpleButton buttonOk;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private System.Windows.Forms.BindingSource itemModelBindingSource;
        private DevExpress.XtraEditors.TextEdit VpriceTextEdit;
        private DevExpress.XtraEditors.TextEdit VxTextEdit;
        private DevExpress.XtraLayout.TabbedControlGroup tabbedControlGroup1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
        private DevExpress.XtraLayout.LayoutControlItem mNameItem;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup5;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup6;
        private DevExpress.XtraLayout.LayoutControlItem vxItem;
        private DevExpress.XtraLayout.LayoutControlItem vpriceItem;
        private DevExpress.XtraLayout.SimpleSeparator simpleSeparator1;
        private System.Windows.Forms.CheckBox IsClosedItemCheckBox;
        private DevExpress.XtraLayout.LayoutControlItem IsClosedItem;
        private DevExpress.XtraEditors.TextEdit NakrutkaPercentTextEdit;
        private DevExpress.XtraLayout.LayoutControlItem nakrutkaPercentItem;
        private DevExpress.XtraEditors.HyperlinkLabelControl hyperlinkLabelControl1;
        private DevExpress.XtraLayout.LayoutControlItem hyperlinkItem;
        private DevExpress.XtraEditors.TextEdit SeriesTextEdit;
        private DevExpress.XtraLayout.LayoutControlItem seriesItem;
        private DevExpress.XtraEditors.TextEdit NV11TextEdit;
        private DevExpress.XtraLayout.LayoutControlItem nameNidItem;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup4;
        private DevExpress.XtraDataLayout.DataLayoutControl dataLayoutControl2;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup7;
        private DevExpress.XtraLayout.LayoutControlItem batchLayoutItem;
        private System.Windows.Forms.BindingSource batchBindingSource;
        private DevExpress.XtraEditors.DateEdit ValidToDateEdit;
        private DevExpress.XtraEditors.DateEdit dateCloseAndOpenDateEdit;
        private DevExpress.XtraEditors.TextEdit BarcodeTextEdit;
        private DevExpress.XtraEditors.ImageComboBoxEdit BatchNameImageComboBoxEdit;
        private DevExpress.XtraEditors.DateEdit BatchCreatedAtDateEdit;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup8;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.LayoutControlItem barcodeItem;
        private DevExpress.XtraLayout.LayoutControlItem batchNameItem;
        private DevExpress.XtraLayout.LayoutControlItem batchCreatedAtItem;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem3;
        private System.Windows.Forms.CheckBox SupportSpecCheckBox;
        private DevExpress.XtraLayout.LayoutControlItem supportSpecItem;

        /// <summary> 
        /// Обязательная переменная конструктора.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Освободить все используемые ресурсы.
        /// </summary>
        /// <param name="disposing">истинно, если управляемый ресурс должен быть удален; иначе ложно.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Код, автоматически созданный конструктором компонентов

        /// <summary> 
        /// Требуемый метод для поддержки конструктора — не изменяйте 
        /// содержимое этого метода с помощью редактора кода.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RestItemDetailView));
            this.itemBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.itemModelBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.dataLayoutControl1 = new DevExpress.XtraDataLayout.DataLayoutControl();
            this.SupportSpecCheckBox = new System.Windows.Forms.CheckBox();
            this.dataLayoutControl2 = new DevExpress.XtraDataLayout.DataLayoutControl();
            this.ValidToDateEdit = new DevExpress.XtraEditors.DateEdit();
            this.batchBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.dateCloseAndOpenDateEdit = new DevExpress.XtraEditors.DateEdit();
            this.BarcodeTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.BatchNameImageComboBoxEdit = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.BatchCreatedAtDateEdit = new DevExpress.XtraEditors.DateEdit();
            this.layoutControlGroup7 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlGroup8 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.barcodeItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.batchNameItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.batchCreatedAtItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem3 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.NV11TextEdit = new DevExpress.XtraEditors.TextEdit();
            this.hyperlinkLabelControl1 = new DevExpress.XtraEditors.HyperlinkLabelControl();
            this.IsClosedItemCheckBox = new System.Windows.Forms.CheckBox();
            this.VpriceTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.VxTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.buttonCancel = new DevExpress.XtraEditors.SimpleButton();
            this.buttonOk = new DevExpress.XtraEditors.SimpleButton();
            this.MNameTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.MManufacturerIdTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.PriceTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.RcountTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.PromoTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.CreatedAtDateEdit = new DevExpress.XtraEditors.DateEdit();
            this.InternationalNameTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.MBarcodeTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.IncomeDateEdit = new DevExpress.XtraEditors.DateEdit();
            this.BoxIdTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.NisbyTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.NakrutkaPercentTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.SeriesTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlGroup3 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.tabbedControlGroup1 = new DevExpress.XtraLayout.TabbedControlGroup();
            this.layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.mNameItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.mManufacturerIdItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.internationalNameItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.promoItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.mBarcodeItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.createdAtItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.rcountItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.nisbyItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.priceItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.seriesItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.nameNidItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup5 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.incomeDateItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.boxIdItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.nakrutkaPercentItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup4 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.batchLayoutItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup6 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.vxItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.vpriceItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.IsClosedItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.supportSpecItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.simpleSeparator1 = new DevExpress.XtraLayout.SimpleSeparator();
            this.hyperlinkItem = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.itemBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.itemModelBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataLayoutControl1)).BeginInit();
            this.dataLayoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataLayoutControl2)).BeginInit();
            this.dataLayoutControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ValidToDateEdit.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ValidToDateEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.batchBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateCloseAndOpenDateEdit.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateCloseAndOpenDateEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BarcodeTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BatchNameImageComboBoxEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BatchCreatedAtDateEdit.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BatchCreatedAtDateEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barcodeItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.batchNameItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.batchCreatedAtItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NV11TextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.VpriceTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.VxTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MNameTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MManufacturerIdTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PriceTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RcountTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PromoTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CreatedAtDateEdit.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CreatedAtDateEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.InternationalNameTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MBarcodeTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.IncomeDateEdit.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.IncomeDateEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BoxIdTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NisbyTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NakrutkaPercentTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SeriesTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabbedControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mNameItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mManufacturerIdItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.internationalNameItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.promoItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mBarcodeItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.createdAtItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rcountItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nisbyItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.priceItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.seriesItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nameNidItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.incomeDateItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.boxIdItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nakrutkaPercentItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.batchLayoutItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.vxItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.vpriceItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.IsClosedItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.supportSpecItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleSeparator1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.hyperlinkItem)).BeginInit();
            this.SuspendLayout();
            // 
            // itemBindingSource
            // 
            this.itemBindingSource.DataMember = "Model";
            this.itemBindingSource.DataSource = this.itemModelBindingSource;
            // 
            // itemModelBindingSource
            // 
            this.itemModelBindingSource.DataSource = typeof(BelriRa.Views.RestView.RestItemDetailViewModel);
            // 
            // dataLayoutControl1
            // 
            this.dataLayoutControl1.Controls.Add(this.SupportSpecCheckBox);
            this.dataLayoutControl1.Controls.Add(this.dataLayoutControl2);
            this.dataLayoutControl1.Controls.Add(this.NV11TextEdit);
            this.dataLayoutControl1.Controls.Add(this.hyperlinkLabelControl1);
            this.dataLayoutControl1.Controls.Add(this.IsClosedItemCheckBox);
            this.dataLayoutControl1.Controls.Add(this.VpriceTextEdit);
            this.dataLayoutControl1.Controls.Add(this.VxTextEdit);
            this.dataLayoutControl1.Controls.Add(this.buttonCancel);
            this.dataLayoutControl1.Controls.Add(this.buttonOk);
            this.dataLayoutControl1.Controls.Add(this.MNameTextEdit);
            this.dataLayoutControl1.Controls.Add(this.MManufacturerIdTextEdit);
            this.dataLayoutControl1.Controls.Add(this.PriceTextEdit);
            this.dataLayoutControl1.Controls.Add(this.RcountTextEdit);
            this.dataLayoutControl1.Controls.Add(this.PromoTextEdit);
            this.dataLayoutControl1.Controls.Add(this.CreatedAtDateEdit);
            this.dataLayoutControl1.Controls.Add(this.InternationalNameTextEdit);
            this.dataLayoutControl1.Controls.Add(this.MBarcodeTextEdit);
            this.dataLayoutControl1.Controls.Add(this.IncomeDateEdit);
            this.dataLayoutControl1.Controls.Add(this.BoxIdTextEdit);
            this.dataLayoutControl1.Controls.Add(this.NisbyTextEdit);
            this.dataLayoutControl1.Controls.Add(this.NakrutkaPercentTextEdit);
            this.dataLayoutControl1.Controls.Add(this.SeriesTextEdit);
            this.dataLayoutControl1.DataSource = this.itemBindingSource;
            this.dataLayoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataLayoutControl1.Location = new System.Drawing.Point(0, 0);
            this.dataLayoutControl1.Name = "dataLayoutControl1";
            this.dataLayoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(865, 221, 650, 400);
            this.dataLayoutControl1.Root = this.layoutControlGroup1;
            this.dataLayoutControl1.Size = new System.Drawing.Size(500, 579);
            this.dataLayoutControl1.TabIndex = 0;
            this.dataLayoutControl1.Text = "dataLayoutControl1";
            // 
            // SupportSpecCheckBox
            // 
            this.SupportSpecCheckBox.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.itemBindingSource, "SupportSpec", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.SupportSpecCheckBox.Location = new System.Drawing.Point(243, 490);
            this.SupportSpecCheckBox.Name = "SupportSpec";
            this.SupportSpecCheckBox.Size = new System.Drawing.Size(233, 20);
            this.SupportSpecCheckBox.TabIndex = 27;
            this.SupportSpecCheckBox.UseVisualStyleBackColor = true;
            // 
            // dataLayoutControl2
            // 
            this.dataLayoutControl2.Controls.Add(this.ValidToDateEdit);
            this.dataLayoutControl2.Controls.Add(this.dateCloseAndOpenDateEdit);
            this.dataLayoutControl2.Controls.Add(this.BarcodeTextEdit);
            this.dataLayoutControl2.Controls.Add(this.BatchNameImageComboBoxEdit);
            this.dataLayoutControl2.Controls.Add(this.BatchCreatedAtDateEdit);
            this.dataLayoutControl2.DataSource = this.batchBindingSource;
            this.dataLayoutControl2.Location = new System.Drawing.Point(22, 55);
            this.dataLayoutControl2.Name = "dataLayoutControl2";
            this.dataLayoutControl2.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(769, 93, 650, 400);
            this.dataLayoutControl2.Root = this.layoutControlGroup7;
            this.dataLayoutControl2.Size = new System.Drawing.Size(456, 300);
            this.dataLayoutControl2.TabIndex = 26;
            this.dataLayoutControl2.Text = "dataLayoutControl2";
            // 
            // ValidToDateEdit
            // 
            this.ValidToDateEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.batchBindingSource, "ShelfLife", true));
            this.ValidToDateEdit.EditValue = null;
            this.ValidToDateEdit.Location = new System.Drawing.Point(122, 2);
            this.ValidToDateEdit.Name = "ValidToDateEdit";
            this.ValidToDateEdit.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            this.ValidToDateEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.ValidToDateEdit.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.ValidToDateEdit.Properties.ReadOnly = true;
            this.ValidToDateEdit.Size = new System.Drawing.Size(138, 26);
            this.ValidToDateEdit.StyleController = this.dataLayoutControl2;
            this.ValidToDateEdit.TabIndex = 4;
            // 
            // batchBindingSource
            // 
            this.batchBindingSource.DataMember = "Batch";
            this.batchBindingSource.DataSource = this.itemModelBindingSource;
            // 
            // dateCloseAndOpenDateEdit
            // 
            this.dateCloseAndOpenDateEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.batchBindingSource, "CloseAndOpen", true));
            this.dateCloseAndOpenDateEdit.EditValue = null;
            this.dateCloseAndOpenDateEdit.Location = new System.Drawing.Point(300, 2);
            this.dateCloseAndOpenDateEdit.Name = "dateCloseAndOpenDateEdit";
            this.dateCloseAndOpenDateEdit.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            this.dateCloseAndOpenDateEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateCloseAndOpenDateEdit.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateCloseAndOpenDateEdit.Properties.ReadOnly = true;
            this.dateCloseAndOpenDateEdit.Size = new System.Drawing.Size(154, 26);
            this.dateCloseAndOpenDateEdit.StyleController = this.dataLayoutControl2;
            this.dateCloseAndOpenDateEdit.TabIndex = 5;
            // 
            // BarcodeTextEdit
            // 
            this.BarcodeTextEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.batchBindingSource, "Barcode", true));
            this.BarcodeTextEdit.Location = new System.Drawing.Point(122, 32);
            this.BarcodeTextEdit.Name = "BarcodeTextEdit";
            this.BarcodeTextEdit.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            this.BarcodeTextEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.BarcodeTextEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.BarcodeTextEdit.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.BarcodeTextEdit.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.NumericMaskManager));
            this.BarcodeTextEdit.Properties.MaskSettings.Set("mask", "n0");
            this.BarcodeTextEdit.Properties.ReadOnly = true;
            this.BarcodeTextEdit.Size = new System.Drawing.Size(332, 26);
            this.BarcodeTextEdit.StyleController = this.dataLayoutControl2;
            this.BarcodeTextEdit.TabIndex = 6;
            // 
            // BatchNameImageComboBoxEdit
            // 
            this.BatchNameImageComboBoxEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.batchBindingSource, "BatchName", true));
            this.BatchNameImageComboBoxEdit.Location = new System.Drawing.Point(122, 62);
            this.BatchNameImageComboBoxEdit.Name = "BatchNameImageComboBoxEdit";
            this.BatchNameImageComboBoxEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.BatchNameImageComboBoxEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.BatchNameImageComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
#if LEFTOUT // PointType has no ShiftEnd or BirthDay, and no other type holds these items
            this.BatchNameImageComboBoxEdit.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Сегодня", LanvoLix.Models.Promo.PointType.ShiftEnd, 0),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Срок", LanvoLix.Models.Promo.PointType.BirthDay, 1)});
#endif
            this.BatchNameImageComboBoxEdit.Properties.ReadOnly = true;
            this.BatchNameImageComboBoxEdit.Properties.UseCtrlScroll = true;
            this.BatchNameImageComboBoxEdit.Size = new System.Drawing.Size(332, 26);
            this.BatchNameImageComboBoxEdit.StyleController = this.dataLayoutControl2;
            this.BatchNameImageComboBoxEdit.TabIndex = 7;
            // 
            // BatchCreatedAtDateEdit
            // 
            this.BatchCreatedAtDateEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.batchBindingSource, "CreatedAt", true));
            this.BatchCreatedAtDateEdit.EditValue = null;
            this.BatchCreatedAtDateEdit.Location = new System.Drawing.Point(122, 92);
            this.BatchCreatedAtDateEdit.Name = "BatchCreatedAtDateEdit";
            this.BatchCreatedAtDateEdit.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            this.BatchCreatedAtDateEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.BatchCreatedAtDateEdit.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.BatchCreatedAtDateEdit.Properties.ReadOnly = true;
            this.BatchCreatedAtDateEdit.Size = new System.Drawing.Size(332, 26);
            this.BatchCreatedAtDateEdit.StyleController = this.dataLayoutControl2;
            this.BatchCreatedAtDateEdit.TabIndex = 8;
            // 
            // layoutControlGroup7
            // 
            this.layoutControlGroup7.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup7.GroupBordersVisible = false;
            this.layoutControlGroup7.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlGroup8,
            this.emptySpaceItem3});
            this.layoutControlGroup7.Name = "Root";
            this.layoutControlGroup7.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup7.Size = new System.Drawing.Size(456, 300);
            this.layoutControlGroup7.TextVisible = false;
            // 
            // layoutControlGroup8
            // 
            this.layoutControlGroup8.AllowDrawBackground = false;
            this.layoutControlGroup8.GroupBordersVisible = false;
            this.layoutControlGroup8.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem3,
            this.barcodeItem,
            this.batchNameItem,
            this.batchCreatedAtItem,
            this.layoutControlItem4});
            this.layoutControlGroup8.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup8.Name = "layoutControlGroup1";
            this.layoutControlGroup8.Size = new System.Drawing.Size(456, 120);
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.ValidToDateEdit;
            this.layoutControlItem3.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem3.Name = "layoutControlItem1";
            this.layoutControlItem3.Size = new System.Drawing.Size(262, 30);
            this.layoutControlItem3.Text = "Срок годности";
            this.layoutControlItem3.TextSize = new System.Drawing.Size(108, 19);
            // 
            // barcodeItem
            // 
            this.barcodeItem.Control = this.BarcodeTextEdit;
            this.barcodeItem.Location = new System.Drawing.Point(0, 30);
            this.barcodeItem.Name = "barcodeItem";
            this.barcodeItem.Size = new System.Drawing.Size(456, 30);
            this.barcodeItem.Text = "Штрихкод партии";
            this.barcodeItem.TextSize = new System.Drawing.Size(108, 19);
            // 
            // batchNameItem
            // 
            this.batchNameItem.Control = this.BatchNameImageComboBoxEdit;
            this.batchNameItem.Location = new System.Drawing.Point(0, 60);
            this.batchNameItem.Name = "batchNameItem";
            this.batchNameItem.Size = new System.Drawing.Size(456, 30);
            this.batchNameItem.Text = "Тип";
            this.batchNameItem.TextSize = new System.Drawing.Size(108, 19);
            // 
            // batchCreatedAtItem
            // 
            this.batchCreatedAtItem.Control = this.BatchCreatedAtDateEdit;
            this.batchCreatedAtItem.Location = new System.Drawing.Point(0, 90);
            this.batchCreatedAtItem.Name = "createdAtItem";
            this.batchCreatedAtItem.Size = new System.Drawing.Size(456, 30);
            this.batchCreatedAtItem.Text = "Дата создания";
            this.batchCreatedAtItem.TextSize = new System.Drawing.Size(108, 19);
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.dateCloseAndOpenDateEdit;
            this.layoutControlItem4.Location = new System.Drawing.Point(262, 0);
            this.layoutControlItem4.Name = "layoutControlItem2";
            this.layoutControlItem4.Padding = new DevExpress.XtraLayout.Utils.Padding(15, 2, 2, 2);
            this.layoutControlItem4.Size = new System.Drawing.Size(194, 30);
            this.layoutControlItem4.Text = "Закрыть и открыть";
            this.layoutControlItem4.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem4.TextSize = new System.Drawing.Size(18, 19);
            this.layoutControlItem4.TextToControlDistance = 5;
            // 
            // emptySpaceItem3
            // 
            this.emptySpaceItem3.AllowHotTrack = false;
            this.emptySpaceItem3.Location = new System.Drawing.Point(0, 120);
            this.emptySpaceItem3.Name = "emptySpaceItem3";
            this.emptySpaceItem3.Size = new System.Drawing.Size(456, 180);
            this.emptySpaceItem3.TextSize = new System.Drawing.Size(0, 0);
            // 
            // NV11TextEdit
            // 
            this.NV11TextEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.itemBindingSource, "NameNid", true));
            this.NV11TextEdit.Location = new System.Drawing.Point(165, 147);
            this.NV11TextEdit.Name = "NV11TextEdit";
            this.NV11TextEdit.Size = new System.Drawing.Size(311, 26);
            this.NV11TextEdit.StyleController = this.dataLayoutControl1;
            this.NV11TextEdit.TabIndex = 25;
            // 
            // hyperlinkLabelControl1
            // 
            this.hyperlinkLabelControl1.Location = new System.Drawing.Point(12, 543);
            this.hyperlinkLabelControl1.Name = "hyperlinkLabelControl1";
            this.hyperlinkLabelControl1.Size = new System.Drawing.Size(101, 19);
            this.hyperlinkLabelControl1.StyleController = this.dataLayoutControl1;
            this.hyperlinkLabelControl1.TabIndex = 23;
            this.hyperlinkLabelControl1.Text = "Ссылка на товар";
            this.hyperlinkLabelControl1.Click += new System.EventHandler(this.HyperlinkLabelControl1_Click);
            // 
            // IsClosedItemCheckBox
            // 
            this.IsClosedItemCheckBox.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.itemBindingSource, "IsClosed", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.IsClosedItemCheckBox.Location = new System.Drawing.Point(165, 466);
            this.IsClosedItemCheckBox.Name = "IsClosedItemCheckBox";
            this.IsClosedItemCheckBox.Size = new System.Drawing.Size(311, 20);
            this.IsClosedItemCheckBox.TabIndex = 21;
            this.IsClosedItemCheckBox.UseVisualStyleBackColor = true;
            // 
            // VpriceTextEdit
            // 
            this.VpriceTextEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.itemBindingSource, "Vprice", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.VpriceTextEdit.Location = new System.Drawing.Point(165, 436);
            this.VpriceTextEdit.Name = "VpriceTextEdit";
            this.VpriceTextEdit.Size = new System.Drawing.Size(311, 26);
            this.VpriceTextEdit.StyleController = this.dataLayoutControl1;
            this.VpriceTextEdit.TabIndex = 20;
            // 
            // VxTextEdit
            // 
            this.VxTextEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.itemBindingSource, "StorageLocation", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.VxTextEdit.Location = new System.Drawing.Point(165, 406);
            this.VxTextEdit.Name = "VxTextEdit";
            this.VxTextEdit.Size = new System.Drawing.Size(311, 26);
            this.VxTextEdit.StyleController = this.dataLayoutControl1;
            this.VxTextEdit.TabIndex = 19;
            // 
            // buttonCancel
            // 
            this.buttonCancel.Location = new System.Drawing.Point(368, 543);
            this.buttonCancel.MaximumSize = new System.Drawing.Size(120, 0);
            this.buttonCancel.MinimumSize = new System.Drawing.Size(120, 0);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(120, 24);
            this.buttonCancel.StyleController = this.dataLayoutControl1;
            this.buttonCancel.TabIndex = 18;
            this.buttonCancel.Text = "Не сохранять";
            this.buttonCancel.Click += new System.EventHandler(this.ButtonCancelClick);
            // 
            // buttonOk
            // 
            this.buttonOk.Location = new System.Drawing.Point(244, 543);
            this.buttonOk.MaximumSize = new System.Drawing.Size(120, 0);
            this.buttonOk.MinimumSize = new System.Drawing.Size(120, 0);
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.Size = new System.Drawing.Size(120, 24);
            this.buttonOk.StyleController = this.dataLayoutControl1;
            this.buttonOk.TabIndex = 17;
            this.buttonOk.Text = "Сохранить";
            this.buttonOk.Click += new System.EventHandler(this.ButtonOkClick);
            // 
            // MNameTextEdit
            // 
            this.MNameTextEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.itemBindingSource, "ProductName", true));
            this.MNameTextEdit.Location = new System.Drawing.Point(165, 57);
            this.MNameTextEdit.Name = "MNameTextEdit";
            this.MNameTextEdit.Properties.ReadOnly = true;
            this.MNameTextEdit.Size = new System.Drawing.Size(311, 26);
            this.MNameTextEdit.StyleController = this.dataLayoutControl1;
            this.MNameTextEdit.TabIndex = 4;
            // 
            // MManufacturerIdTextEdit
            // 
            this.MManufacturerIdTextEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.itemBindingSource, "FactoryName", true));
            this.MManufacturerIdTextEdit.Location = new System.Drawing.Point(165, 87);
            this.MManufacturerIdTextEdit.Name = "MManufacturerIdTextEdit";
            this.MManufacturerIdTextEdit.Properties.ReadOnly = true;
            this.MManufacturerIdTextEdit.Size = new System.Drawing.Size(311, 26);
            this.MManufacturerIdTextEdit.StyleController = this.dataLayoutControl1;
            this.MManufacturerIdTextEdit.TabIndex = 5;
            // 
            // PriceTextEdit
            // 
            this.PriceTextEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.itemBindingSource, "PriceBuy", true));
            this.PriceTextEdit.Location = new System.Drawing.Point(165, 327);
            this.PriceTextEdit.Name = "PriceTextEdit";
            this.PriceTextEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.PriceTextEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.PriceTextEdit.Properties.DisplayFormat.FormatString = "{0:N2}";
            this.PriceTextEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.PriceTextEdit.Properties.ReadOnly = true;
            this.PriceTextEdit.Size = new System.Drawing.Size(311, 26);
            this.PriceTextEdit.StyleController = this.dataLayoutControl1;
            this.PriceTextEdit.TabIndex = 6;
            // 
            // RcountTextEdit
            // 
            this.RcountTextEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.itemBindingSource, "Quantity", true));
            this.RcountTextEdit.Location = new System.Drawing.Point(165, 297);
            this.RcountTextEdit.Name = "RcountTextEdit";
            this.RcountTextEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.RcountTextEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.RcountTextEdit.Properties.Mask.EditMask = "n0";
            this.RcountTextEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.RcountTextEdit.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.RcountTextEdit.Properties.ReadOnly = true;
            this.RcountTextEdit.Size = new System.Drawing.Size(136, 26);
            this.RcountTextEdit.StyleController = this.dataLayoutControl1;
            this.RcountTextEdit.TabIndex = 7;
            // 
            // PromoTextEdit
            // 
            this.PromoTextEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.itemBindingSource, "IsLabeled", true));
            this.PromoTextEdit.Location = new System.Drawing.Point(165, 207);
            this.PromoTextEdit.Name = "PromoTextEdit";
            this.PromoTextEdit.Properties.ReadOnly = true;
            this.PromoTextEdit.Size = new System.Drawing.Size(311, 26);
            this.PromoTextEdit.StyleController = this.dataLayoutControl1;
            this.PromoTextEdit.TabIndex = 8;
            // 
            // CreatedAtDateEdit
            // 
            this.CreatedAtDateEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.itemBindingSource, "CreatedAt", true));
            this.CreatedAtDateEdit.EditValue = null;
            this.CreatedAtDateEdit.Location = new System.Drawing.Point(165, 267);
            this.CreatedAtDateEdit.Name = "CreatedAtDateEdit";
            this.CreatedAtDateEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.CreatedAtDateEdit.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.CreatedAtDateEdit.Properties.ReadOnly = true;
            this.CreatedAtDateEdit.Size = new System.Drawing.Size(311, 26);
            this.CreatedAtDateEdit.StyleController = this.dataLayoutControl1;
            this.CreatedAtDateEdit.TabIndex = 9;
            // 
            // InternationalNameTextEdit
            // 
            this.InternationalNameTextEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.itemBindingSource, "InternationNames", true));
            this.InternationalNameTextEdit.Location = new System.Drawing.Point(165, 117);
            this.InternationalNameTextEdit.Name = "InternationalNameTextEdit";
            this.InternationalNameTextEdit.Properties.ReadOnly = true;
            this.InternationalNameTextEdit.Size = new System.Drawing.Size(311, 26);
            this.InternationalNameTextEdit.StyleController = this.dataLayoutControl1;
            this.InternationalNameTextEdit.TabIndex = 10;
            // 
            // MBarcodeTextEdit
            // 
            this.MBarcodeTextEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.itemBindingSource, "Barcode", true));
            this.MBarcodeTextEdit.Location = new System.Drawing.Point(165, 177);
            this.MBarcodeTextEdit.Name = "MBarcodeTextEdit";
            this.MBarcodeTextEdit.Properties.ReadOnly = true;
            this.MBarcodeTextEdit.Size = new System.Drawing.Size(311, 26);
            this.MBarcodeTextEdit.StyleController = this.dataLayoutControl1;
            this.MBarcodeTextEdit.TabIndex = 11;
            // 
            // IncomeDateEdit
            // 
            this.IncomeDateEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.itemBindingSource, "DocumentDate", true));
            this.IncomeDateEdit.EditValue = null;
            this.IncomeDateEdit.Location = new System.Drawing.Point(165, 57);
            this.IncomeDateEdit.Name = "IncomeDateEdit";
            this.IncomeDateEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.IncomeDateEdit.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.IncomeDateEdit.Properties.ReadOnly = true;
            this.IncomeDateEdit.Size = new System.Drawing.Size(311, 26);
            this.IncomeDateEdit.StyleController = this.dataLayoutControl1;
            this.IncomeDateEdit.TabIndex = 12;
            // 
            // BoxIdTextEdit
            // 
            this.BoxIdTextEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.itemBindingSource, "SuplyQuantity", true));
            this.BoxIdTextEdit.Location = new System.Drawing.Point(165, 117);
            this.BoxIdTextEdit.Name = "BoxIdTextEdit";
            this.BoxIdTextEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.BoxIdTextEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.BoxIdTextEdit.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.BoxIdTextEdit.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.NumericMaskManager));
            this.BoxIdTextEdit.Properties.MaskSettings.Set("mask", "n0");
            this.BoxIdTextEdit.Properties.ReadOnly = true;
            this.BoxIdTextEdit.Size = new System.Drawing.Size(311, 26);
            this.BoxIdTextEdit.StyleController = this.dataLayoutControl1;
            this.BoxIdTextEdit.TabIndex = 13;
            // 
            // NisbyTextEdit
            // 
            this.NisbyTextEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.itemBindingSource, "Nisby", true));
            this.NisbyTextEdit.Location = new System.Drawing.Point(355, 297);
            this.NisbyTextEdit.Name = "NisbyTextEdit";
            this.NisbyTextEdit.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            this.NisbyTextEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.NisbyTextEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.NisbyTextEdit.Properties.Mask.EditMask = "n0";
            this.NisbyTextEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.NisbyTextEdit.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.NisbyTextEdit.Properties.ReadOnly = true;
            this.NisbyTextEdit.Size = new System.Drawing.Size(121, 26);
            this.NisbyTextEdit.StyleController = this.dataLayoutControl1;
            this.NisbyTextEdit.TabIndex = 15;
            // 
            // NakrutkaPercentTextEdit
            // 
            this.NakrutkaPercentTextEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.itemBindingSource, "Markup", true));
            this.NakrutkaPercentTextEdit.Location = new System.Drawing.Point(165, 87);
            this.NakrutkaPercentTextEdit.Name = "NakrutkaPercentTextEdit";
            this.NakrutkaPercentTextEdit.Properties.ReadOnly = true;
            this.NakrutkaPercentTextEdit.Size = new System.Drawing.Size(311, 26);
            this.NakrutkaPercentTextEdit.StyleController = this.dataLayoutControl1;
            this.NakrutkaPercentTextEdit.TabIndex = 22;
            // 
            // SeriesTextEdit
            // 
            this.SeriesTextEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.itemBindingSource, "Series", true));
            this.SeriesTextEdit.Location = new System.Drawing.Point(165, 237);
            this.SeriesTextEdit.Name = "SeriesTextEdit";
            this.SeriesTextEdit.Properties.ReadOnly = true;
            this.SeriesTextEdit.Size = new System.Drawing.Size(311, 26);
            this.SeriesTextEdit.StyleController = this.dataLayoutControl1;
            this.SeriesTextEdit.TabIndex = 24;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlGroup3});
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Size = new System.Drawing.Size(500, 579);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlGroup3
            // 
            this.layoutControlGroup3.AllowDrawBackground = false;
            this.layoutControlGroup3.GroupBordersVisible = false;
            this.layoutControlGroup3.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.emptySpaceItem1,
            this.emptySpaceItem2,
            this.layoutControlItem2,
            this.layoutControlItem5,
            this.tabbedControlGroup1,
            this.layoutControlGroup6,
            this.simpleSeparator1,
            this.hyperlinkItem});
            this.layoutControlGroup3.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup3.Name = "layoutControlGroup1";
            this.layoutControlGroup3.Size = new System.Drawing.Size(480, 559);
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.Location = new System.Drawing.Point(0, 514);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(480, 16);
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem2
            // 
            this.emptySpaceItem2.AllowHotTrack = false;
            this.emptySpaceItem2.Location = new System.Drawing.Point(105, 531);
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.emptySpaceItem2.Size = new System.Drawing.Size(127, 28);
            this.emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.buttonCancel;
            this.layoutControlItem2.Location = new System.Drawing.Point(356, 531);
            this.layoutControlItem2.Name = "layoutControlItem6";
            this.layoutControlItem2.Size = new System.Drawing.Size(124, 28);
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextVisible = false;
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.buttonOk;
            this.layoutControlItem5.Location = new System.Drawing.Point(232, 531);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(124, 28);
            this.layoutControlItem5.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem5.TextVisible = false;
            // 
            // tabbedControlGroup1
            // 
            this.tabbedControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.tabbedControlGroup1.Name = "tabbedControlGroup1";
            this.tabbedControlGroup1.SelectedTabPage = this.layoutControlGroup2;
            this.tabbedControlGroup1.Size = new System.Drawing.Size(480, 357);
            this.tabbedControlGroup1.TabPages.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlGroup2,
            this.layoutControlGroup5,
            this.layoutControlGroup4});
            // 
            // layoutControlGroup2
            // 
            this.layoutControlGroup2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.mNameItem,
            this.mManufacturerIdItem,
            this.internationalNameItem,
            this.promoItem,
            this.mBarcodeItem,
            this.createdAtItem,
            this.rcountItem,
            this.nisbyItem,
            this.priceItem,
            this.seriesItem,
            this.nameNidItem});
            this.layoutControlGroup2.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup2.Name = "layoutControlGroup2";
            this.layoutControlGroup2.Size = new System.Drawing.Size(456, 300);
            this.layoutControlGroup2.Text = "Остаток";
            // 
            // mNameItem
            // 
            this.mNameItem.Control = this.MNameTextEdit;
            this.mNameItem.Location = new System.Drawing.Point(0, 0);
            this.mNameItem.Name = "mNameItem";
            this.mNameItem.Size = new System.Drawing.Size(456, 30);
            this.mNameItem.Text = "Номенклатура";
            this.mNameItem.TextSize = new System.Drawing.Size(129, 19);
            // 
            // mManufacturerIdItem
            // 
            this.mManufacturerIdItem.Control = this.MManufacturerIdTextEdit;
            this.mManufacturerIdItem.Location = new System.Drawing.Point(0, 30);
            this.mManufacturerIdItem.Name = "mManufacturerIdItem";
            this.mManufacturerIdItem.Size = new System.Drawing.Size(456, 30);
            this.mManufacturerIdItem.Text = "Производитель";
            this.mManufacturerIdItem.TextSize = new System.Drawing.Size(129, 19);
            // 
            // internationalNameItem
            // 
            this.internationalNameItem.Control = this.InternationalNameTextEdit;
            this.internationalNameItem.Location = new System.Drawing.Point(0, 60);
            this.internationalNameItem.Name = "internationalNameItem";
            this.internationalNameItem.Size = new System.Drawing.Size(456, 30);
            this.internationalNameItem.Text = "МНН";
            this.internationalNameItem.TextSize = new System.Drawing.Size(129, 19);
            // 
            // promoItem
            // 
            this.promoItem.Control = this.PromoTextEdit;
            this.promoItem.Location = new System.Drawing.Point(0, 150);
            this.promoItem.Name = "promoItem";
            this.promoItem.Size = new System.Drawing.Size(456, 30);
            this.promoItem.Text = "Маркировка";
            this.promoItem.TextSize = new System.Drawing.Size(129, 19);
            // 
            // mBarcodeItem
            // 
            this.mBarcodeItem.Control = this.MBarcodeTextEdit;
            this.mBarcodeItem.Location = new System.Drawing.Point(0, 120);
            this.mBarcodeItem.Name = "mBarcodeItem";
            this.mBarcodeItem.Size = new System.Drawing.Size(456, 30);
            this.mBarcodeItem.Text = "Штрихкод";
            this.mBarcodeItem.TextSize = new System.Drawing.Size(129, 19);
            // 
            // createdAtItem
            // 
            this.createdAtItem.Control = this.CreatedAtDateEdit;
            this.createdAtItem.Location = new System.Drawing.Point(0, 210);
            this.createdAtItem.Name = "createdAtItem";
            this.createdAtItem.Size = new System.Drawing.Size(456, 30);
            this.createdAtItem.Text = "Дата создания";
            this.createdAtItem.TextSize = new System.Drawing.Size(129, 19);
            // 
            // rcountItem
            // 
            this.rcountItem.Control = this.RcountTextEdit;
            this.rcountItem.Location = new System.Drawing.Point(0, 240);
            this.rcountItem.Name = "rcountItem";
            this.rcountItem.Size = new System.Drawing.Size(281, 30);
            this.rcountItem.Text = "Количество";
            this.rcountItem.TextSize = new System.Drawing.Size(129, 19);
            // 
            // nisbyItem
            // 
            this.nisbyItem.Control = this.NisbyTextEdit;
            this.nisbyItem.Location = new System.Drawing.Point(281, 240);
            this.nisbyItem.Name = "nisbyItem";
            this.nisbyItem.Padding = new DevExpress.XtraLayout.Utils.Padding(15, 2, 2, 2);
            this.nisbyItem.Size = new System.Drawing.Size(175, 30);
            this.nisbyItem.Text = "Шт";
            this.nisbyItem.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.nisbyItem.TextSize = new System.Drawing.Size(32, 19);
            this.nisbyItem.TextToControlDistance = 5;
            // 
            // priceItem
            // 
            this.priceItem.Control = this.PriceTextEdit;
            this.priceItem.Location = new System.Drawing.Point(0, 270);
            this.priceItem.Name = "priceItem";
            this.priceItem.Size = new System.Drawing.Size(456, 30);
            this.priceItem.Text = "Приход";
            this.priceItem.TextSize = new System.Drawing.Size(129, 19);
            // 
            // seriesItem
            // 
            this.seriesItem.Control = this.SeriesTextEdit;
            this.seriesItem.Location = new System.Drawing.Point(0, 180);
            this.seriesItem.Name = "seriesItem";
            this.seriesItem.Size = new System.Drawing.Size(456, 30);
            this.seriesItem.Text = "Серия";
            this.seriesItem.TextSize = new System.Drawing.Size(129, 19);
            // 
            // nameNidItem
            // 
            this.nameNidItem.Control = this.NV11TextEdit;
            this.nameNidItem.Location = new System.Drawing.Point(0, 90);
            this.nameNidItem.Name = "nameNidItem";
            this.nameNidItem.Size = new System.Drawing.Size(456, 30);
            this.nameNidItem.Text = "МНН";
            this.nameNidItem.TextSize = new System.Drawing.Size(129, 19);
            // 
            // layoutControlGroup5
            // 
            this.layoutControlGroup5.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.incomeDateItem,
            this.boxIdItem,
            this.nakrutkaPercentItem});
            this.layoutControlGroup5.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup5.Name = "layoutControlGroup5";
            this.layoutControlGroup5.Size = new System.Drawing.Size(456, 300);
            this.layoutControlGroup5.Text = "Аптека";
            // 
            // incomeDateItem
            // 
            this.incomeDateItem.Control = this.IncomeDateEdit;
            this.incomeDateItem.Location = new System.Drawing.Point(0, 0);
            this.incomeDateItem.Name = "incomeDateItem";
            this.incomeDateItem.Size = new System.Drawing.Size(456, 30);
            this.incomeDateItem.Text = "Дата прихода";
            this.incomeDateItem.TextSize = new System.Drawing.Size(129, 19);
            // 
            // boxIdItem
            // 
            this.boxIdItem.Control = this.BoxIdTextEdit;
            this.boxIdItem.Location = new System.Drawing.Point(0, 60);
            this.boxIdItem.Name = "boxIdItem";
            this.boxIdItem.Size = new System.Drawing.Size(456, 240);
            this.boxIdItem.Text = "Приход";
            this.boxIdItem.TextSize = new System.Drawing.Size(129, 19);
            // 
            // nakrutkaPercentItem
            // 
            this.nakrutkaPercentItem.Control = this.NakrutkaPercentTextEdit;
            this.nakrutkaPercentItem.Location = new System.Drawing.Point(0, 30);
            this.nakrutkaPercentItem.Name = "nakrutkaPercentItem";
            this.nakrutkaPercentItem.Size = new System.Drawing.Size(456, 30);
            this.nakrutkaPercentItem.Text = "% Наценки";
            this.nakrutkaPercentItem.TextSize = new System.Drawing.Size(129, 19);
            // 
            // layoutControlGroup4
            // 
            this.layoutControlGroup4.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.batchLayoutItem});
            this.layoutControlGroup4.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup4.Name = "layoutControlGroup4";
            this.layoutControlGroup4.Size = new System.Drawing.Size(456, 300);
            this.layoutControlGroup4.Text = "Партии";
            // 
            // batchLayoutItem
            // 
            this.batchLayoutItem.Control = this.dataLayoutControl2;
            this.batchLayoutItem.Location = new System.Drawing.Point(0, 0);
            this.batchLayoutItem.Name = "batchLayoutItem";
            this.batchLayoutItem.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.batchLayoutItem.Size = new System.Drawing.Size(456, 300);
            this.batchLayoutItem.TextSize = new System.Drawing.Size(0, 0);
            this.batchLayoutItem.TextVisible = false;
            // 
            // layoutControlGroup6
            // 
            this.layoutControlGroup6.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.vxItem,
            this.vpriceItem,
            this.IsClosedItem,
            this.supportSpecItem});
            this.layoutControlGroup6.Location = new System.Drawing.Point(0, 357);
            this.layoutControlGroup6.Name = "layoutControlGroup6";
            this.layoutControlGroup6.Size = new System.Drawing.Size(480, 157);
            this.layoutControlGroup6.Text = "Тех инфо";
            // 
            // vxItem
            // 
            this.vxItem.Control = this.VxTextEdit;
            this.vxItem.Location = new System.Drawing.Point(0, 0);
            this.vxItem.Name = "vxItem";
            this.vxItem.Size = new System.Drawing.Size(456, 30);
            this.vxItem.Text = "Табло";
            this.vxItem.TextSize = new System.Drawing.Size(129, 19);
            // 
            // vpriceItem
            // 
            this.vpriceItem.Control = this.VpriceTextEdit;
            this.vpriceItem.Location = new System.Drawing.Point(0, 30);
            this.vpriceItem.Name = "vpriceItem";
            this.vpriceItem.Size = new System.Drawing.Size(456, 30);
            this.vpriceItem.Text = "В счет маржи";
            this.vpriceItem.TextSize = new System.Drawing.Size(129, 19);
            // 
            // IsClosedItem
            // 
            this.IsClosedItem.Control = this.IsClosedItemCheckBox;
            this.IsClosedItem.Location = new System.Drawing.Point(0, 60);
            this.IsClosedItem.Name = "IsClosedItem";
            this.IsClosedItem.Size = new System.Drawing.Size(456, 24);
            this.IsClosedItem.Text = "Просроченный";
            this.IsClosedItem.TextSize = new System.Drawing.Size(129, 19);
            // 
            // supportSpecItem
            // 
            this.supportSpecItem.Control = this.SupportSpecCheckBox;
            this.supportSpecItem.Location = new System.Drawing.Point(0, 84);
            this.supportSpecItem.Name = "supportSpecItem";
            this.supportSpecItem.Size = new System.Drawing.Size(456, 24);
            this.supportSpecItem.Text = "Проводить в том же чеке";
            this.supportSpecItem.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.supportSpecItem.TextSize = new System.Drawing.Size(214, 19);
            this.supportSpecItem.TextToControlDistance = 5;
            // 
            // simpleSeparator1
            // 
            this.simpleSeparator1.AllowHotTrack = false;
            this.simpleSeparator1.Location = new System.Drawing.Point(0, 530);
            this.simpleSeparator1.Name = "simpleSeparator1";
            this.simpleSeparator1.Size = new System.Drawing.Size(480, 1);
            // 
            // hyperlinkItem
            // 
            this.hyperlinkItem.Control = this.hyperlinkLabelControl1;
            this.hyperlinkItem.Location = new System.Drawing.Point(0, 531);
            this.hyperlinkItem.Name = "hyperlinkItem";
            this.hyperlinkItem.Size = new System.Drawing.Size(105, 28);
            this.hyperlinkItem.TextSize = new System.Drawing.Size(0, 0);
            this.hyperlinkItem.TextVisible = false;
            // 
            // RestItemDetailView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 19F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(500, 579);
            this.Controls.Add(this.dataLayoutControl1);
            this.IconOptions.Icon = ((System.Drawing.Icon)(resources.GetObject("RestItemDetailView.IconOptions.Icon")));
            this.KeyPreview = true;
            this.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.Name = "RestItemDetailView";
            this.Text = "Информация о партии";
            this.Shown += new System.EventHandler(this.RestItemDetailView_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.RestItemDetailView_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.itemBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.itemModelBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataLayoutControl1)).EndInit();
            this.dataLayoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataLayoutControl2)).EndInit();
            this.dataLayoutControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ValidToDateEdit.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ValidToDateEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.batchBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateCloseAndOpenDateEdit.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateCloseAndOpenDateEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BarcodeTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BatchNameImageComboBoxEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BatchCreatedAtDateEdit.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BatchCreatedAtDateEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barcodeItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.batchNameItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.batchCreatedAtItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NV11TextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.VpriceTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.VxTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MNameTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MManufacturerIdTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PriceTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RcountTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PromoTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CreatedAtDateEdit.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CreatedAtDateEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.InternationalNameTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MBarcodeTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.IncomeDateEdit.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.IncomeDateEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BoxIdTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NisbyTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NakrutkaPercentTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SeriesTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabbedControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mNameItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mManufacturerIdItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.internationalNameItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.promoItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mBarcodeItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.createdAtItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rcountItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nisbyItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.priceItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.seriesItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nameNidItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.incomeDateItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.boxIdItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nakrutkaPercentItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.batchLayoutItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.vxItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.vpriceItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.IsClosedItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.supportSpecItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleSeparator1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.hyperlinkItem)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
