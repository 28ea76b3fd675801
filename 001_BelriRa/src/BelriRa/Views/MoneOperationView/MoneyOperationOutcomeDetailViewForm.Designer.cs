namespace BelriRa.Views.MoneOperationView
{
    partial class MoneyOperationOutcomeDetailViewForm
    {
        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MoneyOperationOutcomeDetailViewForm));
            this.bs_Operation = new System.Windows.Forms.BindingSource(this.components);
            this.bs_Main = new System.Windows.Forms.BindingSource(this.components);
            this.bs_PaymentTypes = new System.Windows.Forms.BindingSource(this.components);
            this.dlc_Main = new DevExpress.XtraDataLayout.DataLayoutControl();
            this.btn_Save = new DevExpress.XtraEditors.SimpleButton();
            this.lue_PaymentType = new DevExpress.XtraEditors.LookUpEdit();
            this.de_Date = new DevExpress.XtraEditors.DateEdit();
            this.ce_Sum = new DevExpress.XtraEditors.CalcEdit();
            this.me_Comment = new DevExpress.XtraEditors.MemoEdit();
            this.lcg_Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lcg_Main = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lci_Date = new DevExpress.XtraLayout.LayoutControlItem();
            this.lci_Sum = new DevExpress.XtraLayout.LayoutControlItem();
            this.lci_Comment = new DevExpress.XtraLayout.LayoutControlItem();
            this.lci_PaymentType = new DevExpress.XtraLayout.LayoutControlItem();
            this.lci_Save = new DevExpress.XtraLayout.LayoutControlItem();
            this.esi_Bottom = new DevExpress.XtraLayout.EmptySpaceItem();
            this.esi_Middle = new DevExpress.XtraLayout.EmptySpaceItem();
            this.ss_Separator = new DevExpress.XtraLayout.SimpleSeparator();
            this.glue_OperationType = new DevExpress.XtraEditors.GridLookUpEdit();
            this.gv_OperationType = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.col_Name = new DevExpress.XtraGrid.Columns.GridColumn();
            this.lci_OperationType = new DevExpress.XtraLayout.LayoutControlItem();
            this.bs_OperationTypes = new System.Windows.Forms.BindingSource(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.bs_Operation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bs_Main)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bs_PaymentTypes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dlc_Main)).BeginInit();
            this.dlc_Main.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lue_PaymentType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.de_Date.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.de_Date.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ce_Sum.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.me_Comment.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcg_Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcg_Main)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_Date)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_Sum)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_Comment)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_PaymentType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_Save)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.esi_Bottom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.esi_Middle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ss_Separator)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.glue_OperationType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gv_OperationType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_OperationType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bs_OperationTypes)).BeginInit();
            this.SuspendLayout();
            // 
            // bs_Operation
            // 
            this.bs_Operation.DataMember = "Model";
            this.bs_Operation.DataSource = this.bs_Main;
            // 
            // bs_Main
            // 
            this.bs_Main.DataSource = typeof(MoneyOperationDetailViewModel);
            // 
            // bs_PaymentTypes
            // 
            this.bs_PaymentTypes.DataMember = "PaymentTypes";
            this.bs_PaymentTypes.DataSource = this.bs_Main;
            // 
            // dlc_Main
            // 
            this.dlc_Main.Controls.Add(this.glue_OperationType);
            this.dlc_Main.Controls.Add(this.btn_Save);
            this.dlc_Main.Controls.Add(this.lue_PaymentType);
            this.dlc_Main.Controls.Add(this.de_Date);
            this.dlc_Main.Controls.Add(this.ce_Sum);
            this.dlc_Main.Controls.Add(this.me_Comment);
            this.dlc_Main.DataSource = this.bs_Operation;
            this.dlc_Main.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dlc_Main.Location = new System.Drawing.Point(0, 0);
            this.dlc_Main.Name = "dlc_Main";
            this.dlc_Main.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(697, 0, 650, 400);
            this.dlc_Main.Root = this.lcg_Root;
            this.dlc_Main.Size = new System.Drawing.Size(420, 270);
            this.dlc_Main.TabIndex = 0;
            this.dlc_Main.Text = "dlc_Main";
            // 
            // btn_Save
            // 
            this.btn_Save.Location = new System.Drawing.Point(297, 234);
            this.btn_Save.Name = "btn_Save";
            this.btn_Save.Size = new System.Drawing.Size(111, 24);
            this.btn_Save.StyleController = this.dlc_Main;
            this.btn_Save.TabIndex = 9;
            this.btn_Save.Text = "Сохранить";
            this.btn_Save.Click += new System.EventHandler(this.btn_Save_Click);
            // 
            // lue_PaymentType
            // 
            this.lue_PaymentType.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bs_Operation, "PaymentTypeId", true));
            this.lue_PaymentType.Location = new System.Drawing.Point(127, 72);
            this.lue_PaymentType.Name = "lue_PaymentType";
            this.lue_PaymentType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lue_PaymentType.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Name", "Наименование")});
            this.lue_PaymentType.Properties.DataSource = this.bs_PaymentTypes;
            this.lue_PaymentType.Properties.DisplayMember = "Name";
            this.lue_PaymentType.Properties.ShowFooter = false;
            this.lue_PaymentType.Properties.ShowHeader = false;
            this.lue_PaymentType.Properties.ShowLines = false;
            this.lue_PaymentType.Properties.ValueMember = "Id";
            this.lue_PaymentType.Size = new System.Drawing.Size(281, 26);
            this.lue_PaymentType.StyleController = this.dlc_Main;
            this.lue_PaymentType.TabIndex = 8;
            // 
            // de_Date
            // 
            this.de_Date.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bs_Operation, "Date", true));
            this.de_Date.EditValue = null;
            this.de_Date.Location = new System.Drawing.Point(127, 12);
            this.de_Date.Name = "de_Date";
            this.de_Date.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.de_Date.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.de_Date.Size = new System.Drawing.Size(281, 26);
            this.de_Date.StyleController = this.dlc_Main;
            this.de_Date.TabIndex = 4;
            // 
            // ce_Sum
            // 
            this.ce_Sum.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bs_Operation, "AmountOut", true));
            this.ce_Sum.Location = new System.Drawing.Point(127, 102);
            this.ce_Sum.Name = "ce_Sum";
            this.ce_Sum.Properties.Appearance.Options.UseTextOptions = true;
            this.ce_Sum.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.ce_Sum.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.ce_Sum.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.ce_Sum.Properties.MaskSettings.Set("mask", "n2");
            this.ce_Sum.Size = new System.Drawing.Size(281, 26);
            this.ce_Sum.StyleController = this.dlc_Main;
            this.ce_Sum.TabIndex = 5;
            // 
            // me_Comment
            // 
            this.me_Comment.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bs_Operation, "Notes", true));
            this.me_Comment.Location = new System.Drawing.Point(12, 154);
            this.me_Comment.Name = "me_Comment";
            this.me_Comment.Size = new System.Drawing.Size(396, 59);
            this.me_Comment.StyleController = this.dlc_Main;
            this.me_Comment.TabIndex = 7;
            // 
            // lcg_Root
            // 
            this.lcg_Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.lcg_Root.GroupBordersVisible = false;
            this.lcg_Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lcg_Main});
            this.lcg_Root.Name = "lcg_Root";
            this.lcg_Root.Size = new System.Drawing.Size(420, 270);
            this.lcg_Root.TextVisible = false;
            // 
            // lcg_Main
            // 
            this.lcg_Main.AllowDrawBackground = false;
            this.lcg_Main.GroupBordersVisible = false;
            this.lcg_Main.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lci_Date,
            this.lci_Sum,
            this.lci_Comment,
            this.lci_PaymentType,
            this.lci_Save,
            this.esi_Bottom,
            this.esi_Middle,
            this.ss_Separator,
            this.lci_OperationType});
            this.lcg_Main.Location = new System.Drawing.Point(0, 0);
            this.lcg_Main.Name = "lcg_Main";
            this.lcg_Main.Size = new System.Drawing.Size(400, 250);
            // 
            // lci_Date
            // 
            this.lci_Date.Control = this.de_Date;
            this.lci_Date.Location = new System.Drawing.Point(0, 0);
            this.lci_Date.Name = "lci_Date";
            this.lci_Date.Size = new System.Drawing.Size(400, 30);
            this.lci_Date.Text = "Дата";
            this.lci_Date.TextSize = new System.Drawing.Size(103, 19);
            // 
            // lci_Sum
            // 
            this.lci_Sum.Control = this.ce_Sum;
            this.lci_Sum.Location = new System.Drawing.Point(0, 90);
            this.lci_Sum.Name = "lci_Sum";
            this.lci_Sum.Size = new System.Drawing.Size(400, 30);
            this.lci_Sum.Text = "Сумма";
            this.lci_Sum.TextSize = new System.Drawing.Size(103, 19);
            // 
            // lci_Comment
            // 
            this.lci_Comment.Control = this.me_Comment;
            this.lci_Comment.Location = new System.Drawing.Point(0, 120);
            this.lci_Comment.Name = "lci_Comment";
            this.lci_Comment.Size = new System.Drawing.Size(400, 85);
            this.lci_Comment.Text = "Комментарий";
            this.lci_Comment.TextLocation = DevExpress.Utils.Locations.Top;
            this.lci_Comment.TextSize = new System.Drawing.Size(103, 19);
            // 
            // lci_PaymentType
            // 
            this.lci_PaymentType.Control = this.lue_PaymentType;
            this.lci_PaymentType.Location = new System.Drawing.Point(0, 60);
            this.lci_PaymentType.Name = "lci_PaymentType";
            this.lci_PaymentType.Size = new System.Drawing.Size(400, 30);
            this.lci_PaymentType.Text = "Тип оплаты";
            this.lci_PaymentType.TextSize = new System.Drawing.Size(103, 19);
            // 
            // lci_Save
            // 
            this.lci_Save.Control = this.btn_Save;
            this.lci_Save.Location = new System.Drawing.Point(285, 222);
            this.lci_Save.Name = "lci_Save";
            this.lci_Save.Size = new System.Drawing.Size(115, 28);
            this.lci_Save.TextSize = new System.Drawing.Size(0, 0);
            this.lci_Save.TextVisible = false;
            // 
            // esi_Bottom
            // 
            this.esi_Bottom.AllowHotTrack = false;
            this.esi_Bottom.Location = new System.Drawing.Point(0, 222);
            this.esi_Bottom.Name = "esi_Bottom";
            this.esi_Bottom.Size = new System.Drawing.Size(285, 28);
            this.esi_Bottom.TextSize = new System.Drawing.Size(0, 0);
            // 
            // esi_Middle
            // 
            this.esi_Middle.AllowHotTrack = false;
            this.esi_Middle.Location = new System.Drawing.Point(0, 205);
            this.esi_Middle.Name = "esi_Middle";
            this.esi_Middle.Size = new System.Drawing.Size(400, 16);
            this.esi_Middle.TextSize = new System.Drawing.Size(0, 0);
            // 
            // ss_Separator
            // 
            this.ss_Separator.AllowHotTrack = false;
            this.ss_Separator.Location = new System.Drawing.Point(0, 221);
            this.ss_Separator.Name = "ss_Separator";
            this.ss_Separator.Size = new System.Drawing.Size(400, 1);
            // 
            // glue_OperationType
            // 
            this.glue_OperationType.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bs_Operation, "TypeId", true));
            this.glue_OperationType.EnterMoveNextControl = true;
            this.glue_OperationType.Location = new System.Drawing.Point(127, 42);
            this.glue_OperationType.Name = "glue_OperationType";
            this.glue_OperationType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.glue_OperationType.Properties.DataSource = this.bs_OperationTypes;
            this.glue_OperationType.Properties.DisplayMember = "Name";
            this.glue_OperationType.Properties.NullText = "";
            this.glue_OperationType.Properties.PopupView = this.gv_OperationType;
            this.glue_OperationType.Properties.ValueMember = "Id";
            this.glue_OperationType.Size = new System.Drawing.Size(281, 26);
            this.glue_OperationType.StyleController = this.dlc_Main;
            this.glue_OperationType.TabIndex = 13;
            // 
            // gv_OperationType
            // 
            this.gv_OperationType.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.col_Name});
            this.gv_OperationType.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gv_OperationType.Name = "gv_OperationType";
            this.gv_OperationType.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gv_OperationType.OptionsView.ShowColumnHeaders = false;
            this.gv_OperationType.OptionsView.ShowGroupPanel = false;
            // 
            // col_Name
            // 
            this.col_Name.FieldName = "Name";
            this.col_Name.Name = "col_Name";
            this.col_Name.Visible = true;
            this.col_Name.VisibleIndex = 0;
            // 
            // lci_OperationType
            // 
            this.lci_OperationType.Control = this.glue_OperationType;
            this.lci_OperationType.Location = new System.Drawing.Point(0, 30);
            this.lci_OperationType.Name = "lci_OperationType";
            this.lci_OperationType.Size = new System.Drawing.Size(400, 30);
            this.lci_OperationType.Text = "Тип операции";
            this.lci_OperationType.TextSize = new System.Drawing.Size(103, 19);
            // 
            // bs_OperationTypes
            // 
            this.bs_OperationTypes.DataMember = "MoneyOperationTypes";
            this.bs_OperationTypes.DataSource = this.bs_Main;
            // 
            // MoneyOperationOutcomeDetailViewForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 19F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(420, 270);
            this.Controls.Add(this.dlc_Main);
            this.IconOptions.Icon = ((System.Drawing.Icon)(resources.GetObject("MoneyOperationOutcomeDetailViewForm.IconOptions.Icon")));
            this.Name = "MoneyOperationOutcomeDetailViewForm";
            this.Text = "Расход";
            ((System.ComponentModel.ISupportInitialize)(this.bs_Operation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bs_Main)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bs_PaymentTypes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dlc_Main)).EndInit();
            this.dlc_Main.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lue_PaymentType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.de_Date.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.de_Date.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ce_Sum.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.me_Comment.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcg_Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcg_Main)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_Date)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_Sum)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_Comment)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_PaymentType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_Save)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.esi_Bottom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.esi_Middle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ss_Separator)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.glue_OperationType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gv_OperationType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_OperationType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bs_OperationTypes)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.BindingSource bs_Main;
        private System.Windows.Forms.BindingSource bs_Operation;
        private DevExpress.XtraDataLayout.DataLayoutControl dlc_Main;
        private DevExpress.XtraEditors.DateEdit de_Date;
        private DevExpress.XtraEditors.CalcEdit ce_Sum;
        private DevExpress.XtraEditors.MemoEdit me_Comment;
        private DevExpress.XtraLayout.LayoutControlGroup lcg_Root;
        private DevExpress.XtraLayout.LayoutControlGroup lcg_Main;
        private DevExpress.XtraLayout.LayoutControlItem lci_Date;
        private DevExpress.XtraLayout.LayoutControlItem lci_Sum;
        private DevExpress.XtraLayout.LayoutControlItem lci_Comment;
        private DevExpress.XtraEditors.LookUpEdit lue_PaymentType;
        private System.Windows.Forms.BindingSource bs_PaymentTypes;
        private DevExpress.XtraLayout.LayoutControlItem lci_PaymentType;
        private DevExpress.XtraEditors.SimpleButton btn_Save;
        private DevExpress.XtraLayout.LayoutControlItem lci_Save;
        private DevExpress.XtraLayout.EmptySpaceItem esi_Bottom;
        private DevExpress.XtraLayout.EmptySpaceItem esi_Middle;
        private DevExpress.XtraLayout.SimpleSeparator ss_Separator;
        private DevExpress.XtraEditors.GridLookUpEdit glue_OperationType;
        private DevExpress.XtraGrid.Views.Grid.GridView gv_OperationType;
        private DevExpress.XtraGrid.Columns.GridColumn col_Name;
        private DevExpress.XtraLayout.LayoutControlItem lci_OperationType;
        private System.Windows.Forms.BindingSource bs_OperationTypes;
    }
}
