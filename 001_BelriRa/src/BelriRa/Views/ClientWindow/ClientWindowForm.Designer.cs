using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

namespace BelriRa.Views.ClientWindow
{
    public partial class ClientWindowForm
    {
        #region Класы

        /// <summary>
        /// Класс настроек окна клиента
        /// </summary>
        public class ClientWindowSettings
        {
            #region Свойства

            /// <summary>
            /// Размер окна
            /// </summary>
            public Size WindowSize { get; set; }

            /// <summary>
            /// Позиция окна
            /// </summary>
            public Point WindowLocation { get; set; }

            /// <summary>
            /// Шрифт таблицы
            /// </summary>
            public Font GridViewFont { get; set; }

            /// <summary>
            /// Шрифт итоговой суммы
            /// </summary>
            public Font TotalAmountFont { get; set; }

            /// <summary>
            /// Состояние формы
            /// </summary>
            public FormWindowState WindowState { get; internal set; }

            #endregion
        }

        #endregion

        #region Приватные поля

        // его не трогать!
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraLayout.LayoutControl layoutControl;
        private DevExpress.XtraLayout.LayoutControlGroup layoutRoot;
        private GridControl gridControl;
        public GridView gridView1;
        private GridColumn colNumber;
        private GridColumn colShortName;
        private GridColumn colOrganizationMRP;
        private GridColumn colCount;
        private GridColumn colPrice;
        private GridColumn colCode;
        private GridColumn colAmount;
        private GridColumn colManufacturerPrice;
        private GridColumn colWholeSalePrice;
        private GridColumn colMarkupPrice;
        private GridColumn colTotalNDS;
        private GridColumn colWarehouseName;
        private GridColumn colTotalMark;
        private GridColumn colSerialNumber;
        private GridColumn colWarehouseOwnerMRP;
        private GridColumn colTotalCount;
        private GridColumn colTotalPrice;
        private GridColumn colTotalNDSAmount;
        private GridColumn colMinSalePrice;
        private GridColumn colMaxSalePrice;
        private DevExpress.XtraLayout.LayoutControlItem layoutItemGrid;
        private BindingSource saleItemBindingSource;

        // Лейбл итоговой суммы
        private LabelControl lblTotalAmount;
        private DevExpress.XtraLayout.LayoutControlItem layoutItemTotalAmount;

        // Кнопка изменения размера шрифта
        private SimpleButton btnFontSize;
        private DevExpress.XtraLayout.LayoutControlItem layoutItemFontSize;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem;

        // Лейбл времени
        private LabelControl lblTime;
        private DevExpress.XtraLayout.LayoutControlItem layoutItemTime;
        private Timer clockTimer;
        
        #endregion
                                
        #region Методы

        /// <summary>
        /// Освобождение используемых ресурсов
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Код, автоматически созданный конструктором форм Windows

        /// <summary>
        /// Обязательный метод для поддержки конструктора - не изменяйте
        /// содержимое данного метода при помощи редактора кода.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ClientWindowForm));
            layoutControl = new DevExpress.XtraLayout.LayoutControl();
            lblTime = new LabelControl();
            btnFontSize = new SimpleButton();
            lblTotalAmount = new LabelControl();
            gridControl = new GridControl();
            saleItemBindingSource = new BindingSource(components);
            gridView1 = new GridView();
            colNumber = new GridColumn();
            colShortName = new GridColumn();
            colOrganizationMRP = new GridColumn();
            colCount = new GridColumn();
            colPrice = new GridColumn();
            colCode = new GridColumn();
            colAmount = new GridColumn();
            colManufacturerPrice = new GridColumn();
            colWholeSalePrice = new GridColumn();
            colMarkupPrice = new GridColumn();
            colTotalNDS = new GridColumn();
            colWarehouseName = new GridColumn();
            colTotalMark = new GridColumn();
            colSerialNumber = new GridColumn();
            colWarehouseOwnerMRP = new GridColumn();
            colTotalCount = new GridColumn();
            colTotalPrice = new GridColumn();
            colTotalNDSAmount = new GridColumn();
            colMinSalePrice = new GridColumn();
            colMaxSalePrice = new GridColumn();
            layoutRoot = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutItemGrid = new DevExpress.XtraLayout.LayoutControlItem();
            layoutItemTotalAmount = new DevExpress.XtraLayout.LayoutControlItem();
            layoutItemFontSize = new DevExpress.XtraLayout.LayoutControlItem();
            emptySpaceItem = new DevExpress.XtraLayout.EmptySpaceItem();
            layoutItemTime = new DevExpress.XtraLayout.LayoutControlItem();
            clockTimer = new Timer(components);

            ((System.ComponentModel.ISupportInitialize)layoutControl).BeginInit();
            layoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)gridControl).BeginInit();
            ((System.ComponentModel.ISupportInitialize)saleItemBindingSource).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gridView1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutRoot).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutItemGrid).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutItemTotalAmount).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutItemFontSize).BeginInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutItemTime).BeginInit();
            SuspendLayout();

            // 
            // layoutControl
            // 
            layoutControl.Controls.Add(lblTime);
            layoutControl.Controls.Add(btnFontSize);
            layoutControl.Controls.Add(lblTotalAmount);
            layoutControl.Controls.Add(gridControl);
            layoutControl.Dock = DockStyle.Fill;
            layoutControl.Location = new Point(0, 0);
            layoutControl.Name = "pj0T0Ae3tX2";
            layoutControl.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new Rectangle(870, 144, 650, 400);
            layoutControl.Root = layoutRoot;
            layoutControl.Size = new Size(1059, 564);
            layoutControl.TabIndex = 0;
            layoutControl.Text = "pj0T0Ae3tX2";

            //
            // lblTime
            //
            lblTime.Appearance.Font = new Font("Arial", 16F);
            lblTime.Appearance.Options.UseFont = true;
            lblTime.Location = new Point(891, 518);
            lblTime.Name = "rqaT0G1NrgA";
            lblTime.Size = new Size(130, 25);
            lblTime.StyleController = layoutControl;
            lblTime.TabIndex = 9;
            lblTime.Text = "xx:xx:xx";

            // 
            // btnFontSize
            // 
            btnFontSize.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("PMIT0NmRO4u.ImageOptions.Image")));
            btnFontSize.Location = new Point(1025, 519);
            btnFontSize.Name = "PMIT0NmRO4u";
            btnFontSize.PaintStyle = DevExpress.XtraEditors.Controls.PaintStyles.Light;
            btnFontSize.Size = new Size(22, 22);
            btnFontSize.StyleController = layoutControl;
            btnFontSize.TabIndex = 8;
            btnFontSize.ToolTip = "Изменить размер шрифта";
            btnFontSize.Click += btnFontSize_Click;

            //
            // lblTotalAmount
            //
            lblTotalAmount.Appearance.BackColor = Color.Yellow;
            lblTotalAmount.Appearance.Font = new Font("Arial", 24F, FontStyle.Bold);
            lblTotalAmount.Appearance.ForeColor = Color.FromArgb(64, 64, 64);
            lblTotalAmount.Appearance.Options.UseBackColor = true;
            lblTotalAmount.Appearance.Options.UseFont = true;
            lblTotalAmount.Appearance.Options.UseForeColor = true;
            lblTotalAmount.Location = new Point(12, 509);
            lblTotalAmount.Name = "rd9T0fGQZM3";
            lblTotalAmount.Padding = new Padding(2);
            lblTotalAmount.Size = new Size(129, 43);
            lblTotalAmount.StyleController = layoutControl;
            lblTotalAmount.TabIndex = 1;
            lblTotalAmount.Text = "100000.00";

            // 
            // gridControl
            // 
            gridControl.DataSource = saleItemBindingSource;
            gridControl.Location = new Point(12, 12);
            gridControl.MainView = gridView1;
            gridControl.Name = "EreT0rrpms7";
            gridControl.EmbeddedNavigator.Margin = new Padding(4);
            gridControl.Margin = new Padding(4);
            gridControl.Size = new Size(1035, 493);
            gridControl.TabIndex = 1;
            gridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { gridView1 });
            // 
            // saleItemBindingSource
            // 
            saleItemBindingSource.DataSource = typeof(Views.SaleView.SaleItemModel);
            // 
            // gridView1
            // 
            gridView1.Columns.AddRange(new GridColumn[] { colNumber, colShortName, colOrganizationMRP, colCount, colPrice, colCode, colAmount, colManufacturerPrice, colWholeSalePrice, colMarkupPrice, colTotalNDS, colWarehouseName, colTotalMark, colSerialNumber, colWarehouseOwnerMRP, colTotalCount, colTotalPrice, colTotalNDSAmount, colMinSalePrice, colMaxSalePrice });
            gridView1.CustomizationFormBounds = new Rectangle(1092, 275, 378, 462);
            gridView1.DetailHeight = 512;
            gridView1.GridControl = gridControl;
            gridView1.Name = "gridView1";
            gridView1.OptionsBehavior.AllowIncrementalSearch = true;
            gridView1.OptionsBehavior.Editable = false;
            gridView1.OptionsBehavior.ReadOnly = true;
            gridView1.OptionsView.ColumnAutoWidth = false;
            gridView1.OptionsView.ShowGroupPanel = false;
            gridView1.OptionsView.ShowIndicator = false;

            // 
            // colNumber
            // 
            colNumber.FieldName = "Number";
            colNumber.Name = "M4FT0uW6rnJ";
            colNumber.Visible = true;
            colNumber.VisibleIndex = 0;
            colNumber.Width = 43;
            //
            // colShortName
            //
            colShortName.AppearanceCell.Options.UseTextOptions = true;
            colShortName.AppearanceCell.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            colShortName.FieldName = "ProductName";
            colShortName.Name = "qUPT0UW74S7";
            colShortName.OptionsColumn.AllowShowHide = false;
            colShortName.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] { new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Count, "ProductName", "Всего: {0}") });
            colShortName.Visible = true;
            colShortName.VisibleIndex = 1;
            colShortName.Width = 412;
            // 
            // colOrganizationMRP
            //
            colOrganizationMRP.FieldName = "OrganizationMRP";
            colOrganizationMRP.Name = "IDTT0QMHE8V";
            colOrganizationMRP.OptionsColumn.AllowShowHide = false;
            colOrganizationMRP.Visible = true;
            colOrganizationMRP.VisibleIndex = 5;
            colOrganizationMRP.Width = 165;
            // 
            // colCount
            // 
            colCount.DisplayFormat.FormatString = "D";
            colCount.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            colCount.FieldName = "Quantity";
            colCount.Name = "kmfT0Rw79aD";
            colCount.OptionsColumn.AllowShowHide = false;
            colCount.Width = 86;
            //
            // colPrice
            //
            colPrice.DisplayFormat.FormatString = "N";
            colPrice.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            colPrice.FieldName = "SalePrice";
            colPrice.Name = "mKXT0Dvqy10";
            colPrice.OptionsColumn.AllowShowHide = false;
            colPrice.Visible = true;
            colPrice.VisibleIndex = 2;
            colPrice.Width = 116;
            //
            // colCode
            //
            colCode.FieldName = "Code";
            colCode.Name = "kScT0VMCmdA";
            colCode.Width = 120;
            //
            // colAmount
            //
            colAmount.FieldName = "Amount";
            colAmount.Name = "BA7T0i3BVGr";
            colAmount.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] { new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Max, "Amount", "∑ = {0:N}") });
            colAmount.Width = 98;
            //
            // colManufacturerPrice
            //
            colManufacturerPrice.DisplayFormat.FormatString = "N";
            colManufacturerPrice.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            colManufacturerPrice.FieldName = "ManufacturerPrice";
            colManufacturerPrice.Name = "oAtT0b50C4v";
            colManufacturerPrice.Width = 57;
            //
            // colWholeSalePrice
            //
            colWholeSalePrice.DisplayFormat.FormatString = "N";
            colWholeSalePrice.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            colWholeSalePrice.FieldName = "WholeSalePrice";
            colWholeSalePrice.Name = "aNuT0EGHBMA";
            // 
            // colMarkupPrice
            // 
            colMarkupPrice.DisplayFormat.FormatString = "N";
            colMarkupPrice.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            colMarkupPrice.FieldName = "MarkupPrice";
            colMarkupPrice.Name = "nfgT0y6SY03";
            colMarkupPrice.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] { new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "MarkupPrice", "∑ = {0:N}") });
            colMarkupPrice.Width = 123;
            //
            // colTotalNDS
            // 
            colTotalNDS.FieldName = "VATAmount";
            colTotalNDS.Name = "xdfT0H2ujKQ";
            colTotalNDS.OptionsColumn.AllowShowHide = false;
            colTotalNDS.Visible = true;
            colTotalNDS.VisibleIndex = 3;
            colTotalNDS.Width = 113;
            // 
            // colWarehouseName
            // 
            colWarehouseName.FieldName = "WarehouseName";
            colWarehouseName.Name = "BKnT0qsjQGM";
            colWarehouseName.Width = 132;
            // 
            // colTotalMark
            // 
            colTotalMark.FieldName = "TotalMark";
            colTotalMark.Name = "HWBT0puWEPV";
            colTotalMark.Width = 231;
            // 
            // colSerialNumber
            // 
            colSerialNumber.FieldName = "Series";
            colSerialNumber.Name = "m8aT0PnBGFQ";
            // 
            // colWarehouseOwnerMRP
            // 
            colWarehouseOwnerMRP.FieldName = "WarehouseOwnerMRP";
            colWarehouseOwnerMRP.Name = "tw0T0sHoNcB";
            colWarehouseOwnerMRP.Width = 114;
            // 
            // colTotalCount
            // 
            colTotalCount.DisplayFormat.FormatString = "∑ = {0:N}";
            colTotalCount.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            colTotalCount.FieldName = "TotalCount";
            colTotalCount.Name = "BUiT00KGwtq";
            colTotalCount.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] { new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "TotalCount", "∑ = {0:N}") });
            colTotalCount.Visible = true;
            colTotalCount.VisibleIndex = 4;
            colTotalCount.Width = 158;
            //
            // colTotalPrice
            //
            colTotalPrice.DisplayFormat.FormatString = "N";
            colTotalPrice.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            colTotalPrice.FieldName = "TotalSalePrice";
            colTotalPrice.Name = "xI2T0tjZaFt";
            colTotalPrice.Width = 103;
            // 
            // colTotalNDSAmount
            //
            colTotalNDSAmount.DisplayFormat.FormatString = "N";
            colTotalNDSAmount.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            colTotalNDSAmount.FieldName = "TotalNDSAmount";
            colTotalNDSAmount.Name = "cI4T0Xl1Svy";
            colTotalNDSAmount.Width = 100;
            // 
            // colMinSalePrice
            //
            colMinSalePrice.DisplayFormat.FormatString = "N";
            colMinSalePrice.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            colMinSalePrice.FieldName = "MinSalePrice";
            colMinSalePrice.Name = "Xf0T02sTqWT";
            colMinSalePrice.Width = 116;
            // 
            // colMaxSalePrice
            //
            colMaxSalePrice.DisplayFormat.FormatString = "N";
            colMaxSalePrice.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            colMaxSalePrice.FieldName = "MaxSalePrice";
            colMaxSalePrice.Name = "bGwT0vYlnTS";

            // 
            // layoutRoot
            // 
            layoutRoot.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            layoutRoot.GroupBordersVisible = false;
            layoutRoot.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutItemGrid, layoutItemTotalAmount, layoutItemFontSize, emptySpaceItem, layoutItemTime });
            layoutRoot.Name = "Макет макета";
            layoutRoot.Size = new Size(1059, 564);
            layoutRoot.TextVisible = false;

            // 
            // layoutItemGrid
            // 
            layoutItemGrid.Control = gridControl;
            layoutItemGrid.Location = new Point(0, 0);
            layoutItemGrid.Name = "HTPT0IRSqaV";
            layoutItemGrid.Size = new Size(1039, 497);
            layoutItemGrid.TextSize = new Size(0, 0);
            layoutItemGrid.TextVisible = false;
            // 
            // layoutItemTotalAmount
            //
            layoutItemTotalAmount.ContentHorzAlignment = DevExpress.Utils.HorzAlignment.Center;
            layoutItemTotalAmount.ContentVertAlignment = DevExpress.Utils.VertAlignment.Center;
            layoutItemTotalAmount.Control = lblTotalAmount;
            layoutItemTotalAmount.Location = new Point(0, 497);
            layoutItemTotalAmount.Name = "n3NT09UgNJj";
            layoutItemTotalAmount.Size = new Size(133, 47);
            layoutItemTotalAmount.TextSize = new Size(0, 0);
            layoutItemTotalAmount.TextVisible = false;
            // 
            // layoutItemFontSize
            //
            layoutItemFontSize.ContentHorzAlignment = DevExpress.Utils.HorzAlignment.Center;
            layoutItemFontSize.ContentVertAlignment = DevExpress.Utils.VertAlignment.Center;
            layoutItemFontSize.Control = btnFontSize;
            layoutItemFontSize.Location = new Point(1013, 497);
            layoutItemFontSize.Name = "QxOT0OycdlN";
            layoutItemFontSize.Size = new Size(26, 47);
            layoutItemFontSize.TextSize = new Size(0, 0);
            layoutItemFontSize.TextVisible = false;
            // 
            // emptySpaceItem
            //
            emptySpaceItem.AllowHotTrack = false;
            emptySpaceItem.Location = new Point(133, 497);
            emptySpaceItem.Name = "s86T0CiyqNI";
            emptySpaceItem.Size = new Size(746, 47);
            emptySpaceItem.TextSize = new Size(0, 0);
            // 
            // layoutItemTime
            //
            layoutItemTime.ContentHorzAlignment = DevExpress.Utils.HorzAlignment.Center;
            layoutItemTime.ContentVertAlignment = DevExpress.Utils.VertAlignment.Center;
            layoutItemTime.Control = lblTime;
            layoutItemTime.Location = new Point(879, 497);
            layoutItemTime.Name = "Bg8T0d8Vdn0";
            layoutItemTime.Size = new Size(134, 47);
            layoutItemTime.TextSize = new Size(0, 0);
            layoutItemTime.TextVisible = false;
            
            // 
            // clockTimer
            //
            clockTimer.Tick += clockTimer_Tick;

            // 
            // ClientWindowForm
            // 
            AutoScaleDimensions = new SizeF(9F, 19F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(1059, 564);
            Controls.Add(layoutControl);
            IconOptions.Icon = ((System.Drawing.Icon)(resources.GetObject("ClientWindowForm.IconOptions.Icon")));
            Name = "ClientWindowForm";
            StartPosition = FormStartPosition.Manual;
            Text = "Окно клиента";
            FormClosing += ClientWindowForm_FormClosing;
            Load += ClientWindowForm_Load;
            ((System.ComponentModel.ISupportInitialize)layoutControl).EndInit();
            layoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)gridControl).EndInit();
            ((System.ComponentModel.ISupportInitialize)saleItemBindingSource).EndInit();
            ((System.ComponentModel.ISupportInitialize)gridView1).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutRoot).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutItemGrid).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutItemTotalAmount).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutItemFontSize).EndInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutItemTime).EndInit();
            ResumeLayout(false);
        }
        #endregion

        #endregion

    }
}
