/*
 * Lets a user scan or type product label QR codes for one sale item and keeps them in a list shown
 * in a grid. The constructor shows the item's name and quantity, binds the view model and, outside
 * read-only mode, loads the online-check and auto-close settings. Each label entered with Enter or
 * the add button goes through Add, which validates it, may check it online, stores it through the
 * view model and reloads the list. A 500 ms timer reads the view model's RemainingQuantity to
 * enable input and color the status text. Shown switches the keyboard to US English and
 * FormClosing switches it back.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using LanvoLix.Models.Documents.Sales;
using BelriRa.Managers.CapsLock;
using BelriRa.Managers.xTraceUZ;
using BelriRa.Views.SaleView;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using NordaRo.Helpers;

namespace BelriRa.Views.ProductLabel
{
    public class ProductLabelListDetailViewForm : BaseForm
    {
        SaleItemModel _model;
        /// <summary>
        /// Sale item whose Id is passed to every load and add in the view model; the constructor
        /// assigns it.
        /// </summary>
        public SaleItemModel Model
        {
            get
            {
                return _model;
            }
            set
            {
                _model = value;
            }
        }

        private bool readOnly = false;
        /// <summary>
        /// When true, the settings checkboxes are hidden, the timer keeps the input box and add
        /// button disabled, and Delete in the grid is ignored.
        /// </summary>
        public bool ReadOnlyMode
        {
            get
            {
                return readOnly;
            }
            set
            {
                readOnly = value;
            }
        }

        //Управление видом
        private InputLanguage backOSLaguege, enLaguege;

        //Управление данными
        ProductLabelListDetailViewModel ViewModel;


        public ProductLabelListDetailViewForm(SaleItemModel saleItem, bool readOnly = false)
        {
            InitializeComponent();
            this.ReadOnlyMode = readOnly;

            //Настройки вида таблицы
            new BelriRa.Helpers.GridControlLayoutSaver(gridView1, Name);

            //UI binding
            memoEdit1.Text = $"{saleItem.ProductName}\r\n{saleItem.FactoryName}";
            // Shows Quantity next to QuantityDisplay; for example, Quantity 3 gives text starting
            // "Кол-во: 3 / ".
            labelControl3.Text = string.Format("Кол-во: {0} / {1} ", saleItem.Quantity, saleItem.QuantityDisplay);
            Model = saleItem;

            // The view model receives this form. Binding it to the outer binding source lets
            // itemsBindingSource, whose data member is Items, feed the grid.
            ViewModel = new ProductLabelListDetailViewModel(this);
            productLabelListDetailViewModelBindingSource.DataSource = ViewModel;

            // Language changing
            foreach (InputLanguage mylanguage in InputLanguage.InstalledInputLanguages)
            {
                // Takes the first installed layout whose culture name contains en-us in any case.
                // If none matches, enLaguege stays null.
                if (mylanguage.Culture.Name.ToLower().Contains("en-us"))
                {
                    enLaguege = mylanguage;
                    break;
                }
            }

            if (!ReadOnlyMode)
            {
                // Checked is set before the handler is attached, so loading the stored value does
                // not trigger a save.
                checkedCheckOnline.Checked = AppConfigManager.Model.ProductLabelCheckOnline;
                checkedCheckOnline.CheckedChanged += CheckedCheckOnline_CheckedChanged;


                checkAutoClose.Checked = AppConfigManager.Model.AutoCloseProductLabelWindows;
                checkAutoClose.CheckedChanged += CheckAutoClose_CheckedChanged;
            }
            else
            {
                // In read-only mode the checkboxes are hidden and their handlers are never
                // attached, so this form cannot change the stored settings.
                layoutItemAutoClose.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                layoutItemCheckOnline.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            }

        }

        /// <summary>
        /// Reloads the grid rows for the current sale item. It is called on Shown and after each
        /// delete.
        /// </summary>
        public void LoadItems()
        {
            ViewModel.LoadItems(Model.Id);
        }


        /// <summary>
        /// Throws when the text is not a valid label; both input handlers catch this by selecting
        /// the text and logging. With online checking on, a response without a usable result shows
        /// an error and returns without storing. An exception during the check re-enables the form,
        /// logs and returns normally, so the caller still clears the box.
        /// </summary>
        public void Add(string productLabel)
        {
            bool isCorrect = NordaRo.DataConfigurations.ProductLabelHelper.IsProductLabel(productLabel);

            if (!isCorrect)
                throw new Exception("Чтение QR кода. Неправильный QR код ICTR");

            if (checkedCheckOnline.Checked == true)
             {

                try
                {
                    // Disabling and repainting the form before the blocking call keeps further
                    // input out while the check runs.
                    this.Enabled = false;
                    this.Refresh();
                    ShowLoadingPanel();

                    //Создание объекта info
                    ProductLabelInfoForAPI info = NordaRo.DataConfigurations.ProductLabelHelper.GetProductLabelInfoForAPI(productLabel);

                    // Проверка онлайн
                    xTraceResponseRootModel result = xTraceUzManager.Manager.CheckStatusOnline(info.ProductLabel);


                    CloseLoadingPanel();

                    this.Enabled = true;

                    // A label passes to storage only when there is at least one result and the
                    // first result's TurnoverData has OwnerInfo.
                    if (result.Results != null && result.Results.Count > 0 &&
                        result.Results[0].TurnoverData.OwnerInfo != null && result.Results.Count > 0)
                    {
                        
                    }
                    else
                    {
                        Helpers.XtraMessageBoxHelper.ShowError("Ошибка проверки ", null);
                        // Выделить для удобства повторного сканирования
                        memoEditProductLabel.SelectAll();
                        return;
                    }
                }
                catch (Exception e)
                {
                    this.Enabled = true;
                    this.Refresh();
                    CloseLoadingPanel();
                    e.WriteErrorToFile();
                    return;
                }
            }

            // Добавление данных во временную таблицу

            ViewModel.AddItem(Model.Id, productLabel);

            //Reload items
            ViewModel.LoadItems(Model.Id);

            //Change item focus
            if (ViewModel.Items.Count > 0)
            {
                // Focuses the last row of the reloaded list. The step is skipped on an empty list,
                // where Count - 1 would be -1.
                itemsBindingSource.Position = ViewModel.Items.Count - 1;
            }
            // Math.Abs(x) <= 0 holds only when the remainder is exactly zero, so an over-applied
            // item (for example -1) keeps the window open.
            if (checkAutoClose.Checked && Math.Abs(ViewModel.RemainingQuantity) <= 0)
            {
                this.Close();
            }
        }

        //Обработчики событий
        private void ProductLabelListBlockDetailViewForm_Shown(object sender, EventArgs e)
        {
            // The current layout is saved just before the switch to US English so that FormClosing
            // can put it back.
            try
            {
                LoadItems();
                memoEditProductLabel.Focus();
                if(CapsLockManager.IsCapsLockOn())
                {
                    // Выключить caps lock
                    CapsLockManager.DisableCapsLock();
                }
                base.Activate();
                backOSLaguege = InputLanguage.CurrentInputLanguage;
                InputLanguage.CurrentInputLanguage = enLaguege;
            }
            catch (Exception ex)
            {
                ex.WriteErrorToFile();
            }
        }

        private void memoEditProductLabel_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                try
                {

                    // The text is cleared only when Add returns without throwing. On a throw the
                    // text stays selected, so the next scan replaces it.
                    Add(memoEditProductLabel.Text);
                    memoEditProductLabel.Text = String.Empty;
                    
                }
                catch (Exception ex)
                {
                    memoEditProductLabel.SelectAll();
                    ex.WriteErrorToFile();
                }
            }
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            try
            {

                // Same path as pressing Enter in the input box.
                Add(memoEditProductLabel.Text);
                memoEditProductLabel.Text = String.Empty;


                
            }
            catch (Exception ex)
            {
                memoEditProductLabel.SelectAll();
                ex.WriteErrorToFile();
            }
        }

        private void ProductLabelListDetailViewForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // Stops the status timer before the form goes away, then restores the layout saved
                // in Shown.
                timer.Stop();
                InputLanguage.CurrentInputLanguage = backOSLaguege;
            }
            catch (Exception ex)
            {
                ex.WriteErrorToFile();
            }
        }


        private void gridView1_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Delete && ReadOnlyMode == false)
            {
                try
                {
                    // Deletes by the focused row's Id and then reloads. Nothing happens when no
                    // row is focused.
                    SaleItemProductLabel obj = (SaleItemProductLabel)gridView1.GetFocusedRow();
                    if (obj == null) return;
                    ViewModel.DeleteItem(obj.Id);
                    LoadItems();
                }
                catch (Exception ex)
                {
                    ex.WriteErrorToFile();
                }
            }
        }




        /// <summary>
        /// Runs every 500 ms from form creation. Input stays allowed while the remainder is
        /// non-zero, so a negative remainder still accepts scans. At zero the box is disabled and
        /// the status turns blue.
        /// </summary>
        private void labelControl_Tick(object sender, EventArgs e)
        {
            if (ReadOnlyMode)
            {
                memoEditProductLabel.Enabled = false;
                btnAdd.Enabled = false;
            }
            else
            {
                memoEditProductLabel.Enabled = ViewModel.RemainingQuantity > 0 || ViewModel.RemainingQuantity < 0;
                btnAdd.Enabled = ViewModel.RemainingQuantity > 0 || ViewModel.RemainingQuantity < 0;
            }


            // Any positive remainder, whole or fractional, shows green. For example, 0.5 left
            // shows "Можно нанести" in green.
            if (ViewModel.RemainingQuantity > 0)
            {
                labelItemInfo.Text = $"Можно нанести";
                labelItemInfo.AppearanceItemCaption.ForeColor = Color.Green;
            }
            else if (ViewModel.RemainingQuantity < 0)
            {
                // More labels than the quantity were applied. For example, -3 shows red.
                labelItemInfo.Text = $"Превышение количества";
                labelItemInfo.AppearanceItemCaption.ForeColor = Color.Red;
            }
            else if (ViewModel.RemainingQuantity == 0)
            {
                memoEditProductLabel.Enabled = false;
                labelItemInfo.Text = $"Все лейблы нанесены";
                labelItemInfo.AppearanceItemCaption.ForeColor = Color.Blue;
            }
        }

        /// <summary>
        /// Attached to the form's KeyUp. KeyPreview is on, so Escape is seen whichever control has
        /// focus. Escape clears a non-empty input box first and closes the form on the next press.
        /// From another control it returns focus to the box and selects its text. With the box
        /// disabled it closes the form.
        /// </summary>
        private void memoEditProductLabel_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                if (memoEditProductLabel.Enabled == false)
                {
                    this.Close();
                }

                if (memoEditProductLabel.ContainsFocus)
                {
                    if (memoEditProductLabel.Text.Length > 0)
                    {
                        memoEditProductLabel.Text = String.Empty;
                    }
                    else
                    {
                        this.Close();
                    }
                }
                else
                {
                    memoEditProductLabel.Focus();
                    memoEditProductLabel.SelectAll();
                }
            }
        }

        private void CheckAutoClose_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Stores the new value in the shared app config and saves it at once, then returns
                // focus to the input box so entry can continue.
                AppConfigManager.Model.AutoCloseProductLabelWindows = ((CheckEdit)sender).Checked;
                AppConfigManager.Save();
                memoEditProductLabel.Focus();
            }
            catch (Exception ex)
            {
                ex.WriteErrorToFile();
            }
        }

        private void CheckedCheckOnline_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Works like the auto-close handler, but for the online-check setting that Add
                // reads through the checkbox.
                AppConfigManager.Model.ProductLabelCheckOnline = ((CheckEdit)sender).Checked;
                AppConfigManager.Save();
                memoEditProductLabel.Focus();
            }
            catch (Exception ex)
            {
                ex.WriteErrorToFile();
            }
        }

        private void ProductLabelListDetailViewForm_QueryAccessibilityHelp(object sender, QueryAccessibilityHelpEventArgs e)
        {
        }

        protected override void Dispose(bool disposing)
        {
            // components owns the timer and both binding sources, so disposing it releases them
            // too.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraEditors.TextEdit memoEditProductLabel;
        private DevExpress.XtraLayout.LayoutControlItem layoutItemProductLabel;
        private DevExpress.XtraGrid.GridControl gridControl1;
        private System.Windows.Forms.BindingSource itemsBindingSource;
        private System.Windows.Forms.BindingSource productLabelListDetailViewModelBindingSource;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraGrid.Columns.GridColumn colId;
        private DevExpress.XtraGrid.Columns.GridColumn colSaleItemId;
        private DevExpress.XtraGrid.Columns.GridColumn colQuantity;
        private DevExpress.XtraGrid.Columns.GridColumn colProductLabel;
        private DevExpress.XtraGrid.Columns.GridColumn colCreatedDate;
        private DevExpress.XtraGrid.Columns.GridColumn colSaleItem;
        private DevExpress.XtraLayout.LayoutControlItem layoutItemGrid;
        private DevExpress.XtraEditors.SimpleButton btnAdd;
        private DevExpress.XtraLayout.LayoutControlItem layoutItemAdd;
        private DevExpress.XtraLayout.SimpleSeparator simpleSeparator1;
        private DevExpress.XtraLayout.SimpleLabelItem labelItemInfo;
        private System.Windows.Forms.Timer timer;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraLayout.LayoutControlItem layoutItemQuantity;
        private DevExpress.XtraEditors.CheckEdit checkAutoClose;
        private DevExpress.XtraLayout.LayoutControlItem layoutItemAutoClose;
        private DevExpress.XtraEditors.MemoEdit memoEdit1;
        private DevExpress.XtraLayout.LayoutControlItem layoutItemProductName;
        private DevExpress.XtraEditors.CheckEdit checkedCheckOnline;
        private DevExpress.XtraLayout.LayoutControlItem layoutItemCheckOnline;

        /// <summary>
        /// Builds the layout. It binds the grid through itemsBindingSource to Items, adds footer
        /// summaries that sum Quantity and count ProductLabel, starts the timer at 500 ms, and
        /// attaches the form's Shown, FormClosing and KeyUp handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ProductLabelListDetailViewForm));
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.checkedCheckOnline = new DevExpress.XtraEditors.CheckEdit();
            this.memoEdit1 = new DevExpress.XtraEditors.MemoEdit();
            this.checkAutoClose = new DevExpress.XtraEditors.CheckEdit();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.btnAdd = new DevExpress.XtraEditors.SimpleButton();
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.itemsBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.productLabelListDetailViewModelBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colId = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSaleItemId = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colQuantity = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colProductLabel = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCreatedDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSaleItem = new DevExpress.XtraGrid.Columns.GridColumn();
            this.memoEditProductLabel = new DevExpress.XtraEditors.TextEdit();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutItemProductLabel = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutItemGrid = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutItemAdd = new DevExpress.XtraLayout.LayoutControlItem();
            this.simpleSeparator1 = new DevExpress.XtraLayout.SimpleSeparator();
            this.labelItemInfo = new DevExpress.XtraLayout.SimpleLabelItem();
            this.layoutItemQuantity = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutItemAutoClose = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutItemProductName = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutItemCheckOnline = new DevExpress.XtraLayout.LayoutControlItem();
            this.timer = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkedCheckOnline.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkAutoClose.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.itemsBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.productLabelListDetailViewModelBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEditProductLabel.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemProductLabel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemAdd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleSeparator1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.labelItemInfo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemQuantity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemAutoClose)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemProductName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemCheckOnline)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.checkedCheckOnline);
            this.layoutControl1.Controls.Add(this.memoEdit1);
            this.layoutControl1.Controls.Add(this.checkAutoClose);
            this.layoutControl1.Controls.Add(this.labelControl3);
            this.layoutControl1.Controls.Add(this.btnAdd);
            this.layoutControl1.Controls.Add(this.gridControl1);
            this.layoutControl1.Controls.Add(this.memoEditProductLabel);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(1112, 188, 650, 400);
            this.layoutControl1.Root = this.Root;
            this.layoutControl1.Size = new System.Drawing.Size(800, 548);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // checkedCheckOnline
            // 
            this.checkedCheckOnline.Location = new System.Drawing.Point(534, 147);
            this.checkedCheckOnline.Name = "checkedCheckOnline";
            this.checkedCheckOnline.Properties.Caption = "Проверять онлайн";
            this.checkedCheckOnline.Size = new System.Drawing.Size(254, 23);
            this.checkedCheckOnline.StyleController = this.layoutControl1;
            this.checkedCheckOnline.TabIndex = 12;
            this.checkedCheckOnline.ToolTip = "Проверка QR кода онлайн";
            // 
            // memoEdit1
            // 
            this.memoEdit1.EditValue = "Наименование";
            this.memoEdit1.Location = new System.Drawing.Point(12, 12);
            this.memoEdit1.Name = "memoEdit1";
            this.memoEdit1.Properties.Appearance.BackColor = System.Drawing.Color.Yellow;
            this.memoEdit1.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 20F, System.Drawing.FontStyle.Bold);
            this.memoEdit1.Properties.Appearance.ForeColor = System.Drawing.Color.Black;
            this.memoEdit1.Properties.Appearance.Options.UseBackColor = true;
            this.memoEdit1.Properties.Appearance.Options.UseFont = true;
            this.memoEdit1.Properties.Appearance.Options.UseForeColor = true;
            this.memoEdit1.Properties.ReadOnly = true;
            this.memoEdit1.Properties.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.memoEdit1.Properties.UseAdvancedMode = DevExpress.Utils.DefaultBoolean.True;
            this.memoEdit1.Size = new System.Drawing.Size(776, 79);
            this.memoEdit1.StyleController = this.layoutControl1;
            this.memoEdit1.TabIndex = 11;
            this.memoEdit1.TabStop = false;
            // 
            // checkAutoClose
            // 
            this.checkAutoClose.Location = new System.Drawing.Point(534, 174);
            this.checkAutoClose.Name = "checkAutoClose";
            this.checkAutoClose.Properties.Caption = "Закрывать окно автоматически";
            this.checkAutoClose.Size = new System.Drawing.Size(254, 23);
            this.checkAutoClose.StyleController = this.layoutControl1;
            this.checkAutoClose.TabIndex = 10;
            // 
            // labelControl3
            // 
            this.labelControl3.Appearance.Font = new System.Drawing.Font("Tahoma", 20F, System.Drawing.FontStyle.Bold);
            this.labelControl3.Appearance.Options.UseFont = true;
            this.labelControl3.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControl3.Location = new System.Drawing.Point(15, 98);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(770, 33);
            this.labelControl3.StyleController = this.layoutControl1;
            this.labelControl3.TabIndex = 9;
            this.labelControl3.Text = "Кол-во:";
            // 
            // btnAdd
            // 
            this.btnAdd.Location = new System.Drawing.Point(668, 203);
            this.btnAdd.MaximumSize = new System.Drawing.Size(120, 0);
            this.btnAdd.MinimumSize = new System.Drawing.Size(120, 0);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(120, 24);
            this.btnAdd.StyleController = this.layoutControl1;
            this.btnAdd.TabIndex = 6;
            this.btnAdd.Text = "Добавить";
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // gridControl1
            // 
            this.gridControl1.DataSource = this.itemsBindingSource;
            this.gridControl1.Location = new System.Drawing.Point(12, 232);
            this.gridControl1.MainView = this.gridView1;
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.Size = new System.Drawing.Size(776, 304);
            this.gridControl1.TabIndex = 5;
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            // 
            // itemsBindingSource
            // 
            this.itemsBindingSource.DataMember = "Items";
            this.itemsBindingSource.DataSource = this.productLabelListDetailViewModelBindingSource;
            // 
            // productLabelListDetailViewModelBindingSource
            // 
            this.productLabelListDetailViewModelBindingSource.DataSource = typeof(ProductLabelListDetailViewModel);
            // 
            // gridView1
            // 
            this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colId,
            this.colSaleItemId,
            this.colQuantity,
            this.colProductLabel,
            this.colCreatedDate,
            this.colSaleItem});
            this.gridView1.GridControl = this.gridControl1;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsBehavior.Editable = false;
            this.gridView1.OptionsBehavior.ReadOnly = true;
            this.gridView1.OptionsView.ColumnAutoWidth = false;
            this.gridView1.OptionsView.ShowFooter = true;
            this.gridView1.OptionsView.ShowGroupPanel = false;
            this.gridView1.OptionsView.ShowIndicator = false;
            this.gridView1.KeyUp += new System.Windows.Forms.KeyEventHandler(this.gridView1_KeyUp);
            // 
            // colId
            // 
            this.colId.FieldName = "Id";
            this.colId.Name = "colId";
            // 
            // colSaleItemId
            // 
            this.colSaleItemId.FieldName = "SaleItemId";
            this.colSaleItemId.Name = "colSaleItemId";
            // 
            // colQuantity
            // 
            this.colQuantity.Caption = "Количество";
            this.colQuantity.DisplayFormat.FormatString = "n2";
            this.colQuantity.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colQuantity.FieldName = "Quantity";
            this.colQuantity.Name = "colQuantity";
            this.colQuantity.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "Quantity", "{0:n2}")});
            this.colQuantity.Visible = true;
            this.colQuantity.VisibleIndex = 1;
            this.colQuantity.Width = 111;
            // 
            // colProductLabel
            // 
            this.colProductLabel.Caption = "QR код";
            this.colProductLabel.FieldName = "ProductLabel";
            this.colProductLabel.Name = "colProductLabel";
            this.colProductLabel.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Count, "ProductLabel", "{0}")});
            this.colProductLabel.Visible = true;
            this.colProductLabel.VisibleIndex = 0;
            this.colProductLabel.Width = 452;
            // 
            // colCreatedDate
            // 
            this.colCreatedDate.Caption = "Дата";
            this.colCreatedDate.DisplayFormat.FormatString = "dd.MM.yyyy HH:mm:ss";
            this.colCreatedDate.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.colCreatedDate.FieldName = "CreatedDate";
            this.colCreatedDate.Name = "colCreatedDate";
            this.colCreatedDate.Visible = true;
            this.colCreatedDate.VisibleIndex = 2;
            this.colCreatedDate.Width = 170;
            // 
            // colSaleItem
            // 
            this.colSaleItem.FieldName = "SaleItem";
            this.colSaleItem.Name = "colSaleItem";
            this.colSaleItem.Width = 365;
            // 
            // memoEditProductLabel
            // 
            this.memoEditProductLabel.Location = new System.Drawing.Point(105, 202);
            this.memoEditProductLabel.Name = "memoEditProductLabel";
            this.memoEditProductLabel.Size = new System.Drawing.Size(559, 26);
            this.memoEditProductLabel.StyleController = this.layoutControl1;
            this.memoEditProductLabel.TabIndex = 4;
            this.memoEditProductLabel.KeyDown += new System.Windows.Forms.KeyEventHandler(this.memoEditProductLabel_KeyDown);
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutItemProductLabel,
            this.layoutItemGrid,
            this.layoutItemAdd,
            this.simpleSeparator1,
            this.labelItemInfo,
            this.layoutItemQuantity,
            this.layoutItemAutoClose,
            this.layoutItemProductName,
            this.layoutItemCheckOnline});
            this.Root.Name = "Root";
            this.Root.Size = new System.Drawing.Size(800, 548);
            this.Root.TextVisible = false;
            // 
            // layoutItemProductLabel
            // 
            this.layoutItemProductLabel.Control = this.memoEditProductLabel;
            this.layoutItemProductLabel.Location = new System.Drawing.Point(0, 190);
            this.layoutItemProductLabel.Name = "layoutItemProductLabel";
            this.layoutItemProductLabel.Size = new System.Drawing.Size(656, 30);
            this.layoutItemProductLabel.Text = "QR код";
            this.layoutItemProductLabel.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutItemProductLabel.TextSize = new System.Drawing.Size(88, 19);
            this.layoutItemProductLabel.TextToControlDistance = 5;
            // 
            // layoutItemGrid
            // 
            this.layoutItemGrid.Control = this.gridControl1;
            this.layoutItemGrid.Location = new System.Drawing.Point(0, 220);
            this.layoutItemGrid.Name = "layoutItemGrid";
            this.layoutItemGrid.Size = new System.Drawing.Size(780, 308);
            this.layoutItemGrid.TextSize = new System.Drawing.Size(0, 0);
            this.layoutItemGrid.TextVisible = false;
            // 
            // layoutItemAdd
            // 
            this.layoutItemAdd.ContentHorzAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.layoutItemAdd.ContentVertAlignment = DevExpress.Utils.VertAlignment.Center;
            this.layoutItemAdd.Control = this.btnAdd;
            this.layoutItemAdd.Location = new System.Drawing.Point(656, 190);
            this.layoutItemAdd.Name = "layoutItemAdd";
            this.layoutItemAdd.Size = new System.Drawing.Size(124, 30);
            this.layoutItemAdd.TextSize = new System.Drawing.Size(0, 0);
            this.layoutItemAdd.TextVisible = false;
            // 
            // simpleSeparator1
            // 
            this.simpleSeparator1.AllowHotTrack = false;
            this.simpleSeparator1.Location = new System.Drawing.Point(0, 189);
            this.simpleSeparator1.Name = "simpleSeparator1";
            this.simpleSeparator1.Size = new System.Drawing.Size(780, 1);
            // 
            // labelItemInfo
            // 
            this.labelItemInfo.AllowHotTrack = false;
            this.labelItemInfo.AppearanceItemCaption.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Bold);
            this.labelItemInfo.AppearanceItemCaption.Options.UseFont = true;
            this.labelItemInfo.Location = new System.Drawing.Point(0, 135);
            this.labelItemInfo.Name = "labelItemInfo";
            this.labelItemInfo.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 5, 5);
            this.labelItemInfo.Size = new System.Drawing.Size(522, 54);
            this.labelItemInfo.Text = "Статус";
            this.labelItemInfo.TextSize = new System.Drawing.Size(93, 23);
            // 
            // layoutItemQuantity
            // 
            this.layoutItemQuantity.ContentVertAlignment = DevExpress.Utils.VertAlignment.Top;
            this.layoutItemQuantity.Control = this.labelControl3;
            this.layoutItemQuantity.Location = new System.Drawing.Point(0, 83);
            this.layoutItemQuantity.MinSize = new System.Drawing.Size(82, 33);
            this.layoutItemQuantity.Name = "layoutItemQuantity";
            this.layoutItemQuantity.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 5, 5);
            this.layoutItemQuantity.Size = new System.Drawing.Size(780, 52);
            this.layoutItemQuantity.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutItemQuantity.TextSize = new System.Drawing.Size(0, 0);
            this.layoutItemQuantity.TextVisible = false;
            // 
            // layoutItemAutoClose
            // 
            this.layoutItemAutoClose.ContentHorzAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.layoutItemAutoClose.ContentVertAlignment = DevExpress.Utils.VertAlignment.Center;
            this.layoutItemAutoClose.Control = this.checkAutoClose;
            this.layoutItemAutoClose.Location = new System.Drawing.Point(522, 162);
            this.layoutItemAutoClose.Name = "layoutItemAutoClose";
            this.layoutItemAutoClose.Size = new System.Drawing.Size(258, 27);
            this.layoutItemAutoClose.TextSize = new System.Drawing.Size(0, 0);
            this.layoutItemAutoClose.TextVisible = false;
            // 
            // layoutItemProductName
            // 
            this.layoutItemProductName.Control = this.memoEdit1;
            this.layoutItemProductName.Location = new System.Drawing.Point(0, 0);
            this.layoutItemProductName.Name = "layoutItemProductName";
            this.layoutItemProductName.Size = new System.Drawing.Size(780, 83);
            this.layoutItemProductName.Text = "layoutItemProductName";
            this.layoutItemProductName.TextSize = new System.Drawing.Size(0, 0);
            this.layoutItemProductName.TextVisible = false;
            // 
            // layoutItemCheckOnline
            // 
            this.layoutItemCheckOnline.Control = this.checkedCheckOnline;
            this.layoutItemCheckOnline.Location = new System.Drawing.Point(522, 135);
            this.layoutItemCheckOnline.Name = "layoutItemCheckOnline";
            this.layoutItemCheckOnline.Size = new System.Drawing.Size(258, 27);
            this.layoutItemCheckOnline.TextSize = new System.Drawing.Size(0, 0);
            this.layoutItemCheckOnline.TextVisible = false;
            // 
            // timer
            // 
            this.timer.Enabled = true;
            this.timer.Interval = 500;
            this.timer.Tick += new System.EventHandler(this.labelControl_Tick);
            // 
            // ProductLabelListDetailViewForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 19F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 548);
            this.Controls.Add(this.layoutControl1);
            this.IconOptions.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "ProductLabelListDetailViewForm";
            this.Text = "Маркировка товара";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ProductLabelListDetailViewForm_FormClosing);
            this.Shown += new System.EventHandler(this.ProductLabelListBlockDetailViewForm_Shown);
            this.QueryAccessibilityHelp += new System.Windows.Forms.QueryAccessibilityHelpEventHandler(this.ProductLabelListDetailViewForm_QueryAccessibilityHelp);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.memoEditProductLabel_KeyUp);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.checkedCheckOnline.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkAutoClose.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.itemsBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.productLabelListDetailViewModelBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEditProductLabel.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemProductLabel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemAdd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleSeparator1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.labelItemInfo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemQuantity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemAutoClose)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemProductName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemCheckOnline)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
