
/*
 * A modal form that shows one stock batch and lets the cashier choose how many packages and pieces
 * of it to add to a sale. A caller builds the form, calls LoadInfo with a batch id, sets
 * AddRequest and shows it. LoadInfo loads a RestViewModel and binds it. The Shown handler chooses
 * which quantity editor gets focus. On OK, the entered quantity is checked and passed to
 * AddRequest. It is passed in one call, or as one call per unit when each unit needs a marking
 * code scanned in ProductLabelDetailViewForm.
 */
namespace BelriRa.Views.RestView
{
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Mask;
    using DevExpress.XtraEditors.Repository;
    using DevExpress.XtraLayout;
    using DevExpress.XtraLayout.Utils;
    using BelriRa.Helpers;
    using NordaRo.Helpers;
    using BelriRa.MELDEVIOFiscalization;
    using BelriRa.Views;
    using BelriRa.Views.ProductLabel;
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;

    public class AddToSaleDetailView : BaseForm
    {
        /// <summary>
        /// Marking code supplied by the caller. When it is non-empty, the sale is limited to one
        /// unit, no label dialog opens, and the pieces editor gets focus.
        /// </summary>
        private string productLabel;
        /// <summary>
        /// Null until LoadInfo runs, and Quantity, Model, the Shown handler and the OK handler all
        /// dereference it. LoadInfo must therefore be called before the form is shown or these
        /// members are read.
        /// </summary>
        private RestViewModel viewModel;

        private System.ComponentModel.IContainer components;
        private DevExpress.XtraDataLayout.DataLayoutControl dataLayoutControl;
        private System.Windows.Forms.BindingSource addToSaleBindingSource;
        private DevExpress.XtraLayout.LayoutControlGroup layoutRoot;
        private System.Windows.Forms.BindingSource modelBindingSource;
        private DevExpress.XtraEditors.TextEdit manufacturerTextEdit;
        private DevExpress.XtraEditors.TextEdit unitTextEdit;
        private DevExpress.XtraEditors.TextEdit restTextEdit;
        private DevExpress.XtraEditors.TextEdit priceTextEdit;
        private DevExpress.XtraEditors.TextEdit seriesTextEdit;
        private DevExpress.XtraEditors.DateEdit expiryDateEdit;
        private DevExpress.XtraEditors.TextEdit supplierTextEdit;
        private DevExpress.XtraEditors.TextEdit internationalNameTextEdit;
        private DevExpress.XtraEditors.TextEdit vatTextEdit;
        private DevExpress.XtraLayout.LayoutControlGroup mainGroup;
        private DevExpress.XtraLayout.LayoutControlItem itemProductName;
        private DevExpress.XtraLayout.LayoutControlItem itemManufacturer;
        private DevExpress.XtraLayout.LayoutControlItem itemUnit;
        private DevExpress.XtraLayout.LayoutControlItem itemRest;
        private DevExpress.XtraLayout.LayoutControlItem itemPrice;
        private DevExpress.XtraLayout.LayoutControlItem itemSeries;
        private DevExpress.XtraLayout.LayoutControlItem itemExpiryDate;
        private DevExpress.XtraLayout.LayoutControlItem itemSupplier;
        private DevExpress.XtraLayout.LayoutControlItem itemVat;
        private DevExpress.XtraLayout.LayoutControlItem itemInternationalName;
        private DevExpress.XtraLayout.LayoutControlGroup quantityGroup;
        private DevExpress.XtraLayout.SimpleLabelItem quantityLabelItem;
        private DevExpress.XtraLayout.EmptySpaceItem quantityEmptySpace;
        private DevExpress.XtraLayout.EmptySpaceItem bottomEmptySpace;
        private DevExpress.XtraLayout.LayoutControlGroup restGroup;
        private DevExpress.XtraEditors.SimpleButton btnOk;
        private DevExpress.XtraLayout.LayoutControlItem itemOk;
        private DevExpress.XtraLayout.EmptySpaceItem buttonsEmptySpace;
        private DevExpress.XtraEditors.LabelControl totalLabel;
        private DevExpress.XtraLayout.LayoutControlItem itemTotal;
        private DevExpress.XtraLayout.LayoutControlItem packageCountItem;
        private DevExpress.XtraLayout.LayoutControlItem groupBox8;
        private DevExpress.XtraEditors.SpinEdit packageCountEdit;
        private DevExpress.XtraEditors.SpinEdit unitCountEdit;
        private DevExpress.XtraLayout.SimpleSeparator buttonsSeparator;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraLayout.LayoutControlItem itemCancel;
        private DevExpress.XtraEditors.MemoEdit memoEditNarkotic;
        private DevExpress.XtraEditors.TextEdit pieceCountTextEdit;
        private DevExpress.XtraLayout.LayoutControlItem itemPieceCount;
        private DevExpress.XtraEditors.TextEdit piecePriceTextEdit;
        private DevExpress.XtraLayout.LayoutControlItem itemPiecePrice;
        private DevExpress.XtraEditors.LabelControl narcoticLabel;
        private DevExpress.XtraLayout.LayoutControlItem itemnarko;
        private DevExpress.XtraLayout.SimpleSeparator topSeparator;
        private DevExpress.XtraEditors.LabelControl prescriptionLabel;
        private DevExpress.XtraLayout.LayoutControlItem sbor;
        private DevExpress.XtraEditors.CheckEdit labeledCheckEdit;
        private DevExpress.XtraLayout.LayoutControlItem itemLabeled;
        private DevExpress.XtraEditors.LabelControl minSaleLabel;
        private DevExpress.XtraLayout.LayoutControlItem itemMinSale;
        private DevExpress.XtraLayout.EmptySpaceItem piecePriceEmptySpace;
        private DevExpress.XtraEditors.CheckEdit checkEditMode;
        private DevExpress.XtraEditors.CheckEdit checkEditModeByUnit;
        private DevExpress.XtraLayout.LayoutControlItem cheboxblock;
        private DevExpress.XtraLayout.LayoutControlItem gorizontal;
        private DevExpress.XtraLayout.EmptySpaceItem quantityBottomEmptySpace;
        private DevExpress.XtraLayout.EmptySpaceItem quantityTopEmptySpace;

        /// <summary>
        /// The empty default means no marking code was supplied.
        /// </summary>
        public AddToSaleDetailView(string productLabel = "")
        {
            InitializeComponent();
            this.ProductLabel = productLabel;
        }

        public string ProductLabel
        {
            get { return productLabel; }
            set { productLabel = value; }
        }

        /// <summary>
        /// Call this before showing the form. It creates the view model, loads the batch, binds it,
        /// and sets which quantity, narcotic and prescription items are visible. editMode only
        /// relabels the OK button.
        /// </summary>
        public void LoadInfo(Guid batchId, decimal defaulQuantity = 0, bool editMode = false)
        {
            if (editMode)
            {
                btnOk.Text = "Изменить";
            }

            viewModel = new RestViewModel(this);
            viewModel.Load(batchId);
            this.addToSaleBindingSource.DataSource = viewModel;

            // Zero means "keep the quantity the view model loaded". Any other value overrides it
            // through SetQuantity.
            if (defaulQuantity != 0)
            {
                viewModel.Model.SetQuantity(defaulQuantity);
            }

            // This visibility is read again by the Shown handler: a hidden pieces editor forces
            // focus onto the packages editor.
            groupBox8.Visibility = viewModel.Model.PieceCount == 1 || viewModel.Model.IsSaleByPieceDenied ? LayoutVisibility.Never : LayoutVisibility.Always;
            
            // The mode checkboxes are hidden only for single-piece packages, not when selling by
            // piece is denied.
            if (viewModel.Model.PieceCount == 1)
            {
                gorizontal.Visibility = LayoutVisibility.Never;
                cheboxblock.Visibility = LayoutVisibility.Never;
            }

            itemnarko.Visibility = (viewModel.Model.isNarcotic) ? LayoutVisibility.Always : LayoutVisibility.Never;

            if (viewModel.Model.isNarcotic)
            {
                // The product-name memo at the top of the form turns red with white text for
                // narcotic products.
                memoEditNarkotic.BackColor = System.Drawing.Color.DarkRed;
                memoEditNarkotic.ForeColor = System.Drawing.Color.White;
                
            }
            else
            {
                itemnarko.Visibility = LayoutVisibility.Never;
            }

            if (viewModel.Model.IsByPrescription)
            {
                sbor.Visibility = LayoutVisibility.Always;
            }
            else
            {
                sbor.Visibility = LayoutVisibility.Never;
            }
        }

        public decimal Quantity
        {
            get { return viewModel.Model.QuantityForSale; }
        }

        public AddToSaleModel Model
        {
            get { return viewModel.Model; }
        }

        /// <summary>
        /// Receives batch id, quantity and marking code (empty when none). One OK click may invoke
        /// it several times. If it is unset, Invoke throws a NullReferenceException, which the OK
        /// handler catches and shows.
        /// </summary>
        public Action<Guid, decimal, string> AddRequest { get; set; }

        private void btnOk_Click(object sender, EventArgs e)
        {
            try
            {
                // A marking code identifies a single unit, so for example a quantity of 2 with a
                // label is rejected before anything is added.
                if (!string.IsNullOrEmpty(ProductLabel) && viewModel.Model.QuantityForSale > 1)
                {
                    throw new Exception("Невозможно продать более одного товара, если в чеке должен быть указан код маркировки");
                }

                // This must run before the check below, which reads the package and piece counts
                // PackageCalculator holds.
                PackageCalculator.Calculate(viewModel.Model.Rest, viewModel.Model.PieceCount, viewModel.Model.PriceSales);
                // Packages * PieceCount + Pieces gives a total in pieces; for example 2 packages
                // of 10 plus 4 pieces is 24. The multiple-of-minimum rule applies only when the
                // minimum is above 1 and that total exceeds it.
                if (viewModel.Model.MinSalePieceQuantity > 1 && (PackageCalculator.Packages * PackageCalculator.PieceCount + PackageCalculator.Pieces > viewModel.Model.MinSalePieceQuantity))
                {
                    // With a minimum of 3, a piece quantity of 6 passes and 7 (remainder 1) throws
                    // with the model's minimum-sale message.
                    if (viewModel.Model.PieceQuantity % viewModel.Model.MinSalePieceQuantity != 0)
                    {
                        throw new Exception(viewModel.Model.MinSaleDisplayMessage);
                    }
                }

                // The factory is created here only to read IsFiscalizationEnabled, which decides
                // below whether marking codes are asked for at all.
                var fiskalizationManagerFactory = new BelriRa.MELDEVIOFiscalization.FiscalizationManagerFactory();
                if (!string.IsNullOrEmpty(ProductLabel))
                {
                    AddRequest.Invoke(viewModel.Model.BatchId, viewModel.Model.QuantityForSale, this.ProductLabel);
                }
                else if (!fiskalizationManagerFactory.IsFiscalizationEnabled || AppConfigManager.Model.MarkingInputMode == BelriRa.MarkingInputMode.DoNotShow ||
                    (AppConfigManager.Model.MarkingInputMode == BelriRa.MarkingInputMode.ShowIfMarked && !viewModel.Model.IsLebeled))
                {
                    // EndEdit pushes any value still pending in the bound editors into the model
                    // before QuantityForSale is read.
                    addToSaleBindingSource.EndEdit();
                    AddRequest.Invoke(viewModel.Model.BatchId, viewModel.Model.QuantityForSale, "");
                }
                else
                {
                    addToSaleBindingSource.EndEdit();
                    if (viewModel.Model.QuantityForSale <= 0)
                    {
                        throw new Exception("Неверно введено количество продажи");
                    }

                    // Fractional part of the quantity, for example 2.25 gives 0.25. Negative input
                    // cannot reach here because quantities at or below zero were just rejected.
                    var drobnoyaChast = viewModel.Model.QuantityForSale - (int)viewModel.Model.QuantityForSale;
                    if (viewModel.Model.QuantityForSale >= 1)
                    {
                        int count = (int)viewModel.Model.QuantityForSale;
                        // One label dialog per whole unit, each adding 1. Example for 3.5: the
                        // first dialog confirmed adds 1 with its label and count drops to 2.
                        // Cancelling the second adds the remaining 2 + 0.5 = 2.5 without a label
                        // and closes the form.
                        for (int i = 0; i < (int)viewModel.Model.QuantityForSale; i++)
                        {
                            var dialog = new ProductLabelDetailViewForm(true);
                            if (dialog.ShowDialog() == DialogResult.Cancel)
                            {
                                // Cancelling sends everything not yet added in one unlabelled
                                // call, so the total still equals QuantityForSale.
                                AddRequest.Invoke(viewModel.Model.BatchId, count + drobnoyaChast, "");
                                DialogResult = DialogResult.OK;
                                return;
                            }

                            if (!String.IsNullOrEmpty(dialog.ProductLabel))
                            {
                                AddRequest.Invoke(viewModel.Model.BatchId, 1, dialog.ProductLabel);
                            }
                            else
                            {
                                AddRequest.Invoke(viewModel.Model.BatchId, 1, "");
                            }
                            count -= 1;
                        }
                    }

                    // The fractional remainder gets its own dialog and is added with at most one
                    // label.
                    if (drobnoyaChast > 0)
                    {
                        var dialog = new ProductLabelDetailViewForm(false);
                        if (dialog.ShowDialog() == DialogResult.Cancel)
                        {
                            AddRequest.Invoke(viewModel.Model.BatchId, drobnoyaChast, "");
                            DialogResult = DialogResult.OK;
                            return;
                        }

                        if (!String.IsNullOrEmpty(dialog.ProductLabel))
                        {
                            AddRequest.Invoke(viewModel.Model.BatchId, drobnoyaChast, dialog.ProductLabel);
                        }
                        else
                        {
                            AddRequest.Invoke(viewModel.Model.BatchId, drobnoyaChast, "");
                        }
                    }
                }

                // Setting DialogResult closes the modal form. It is only reached when no exception
                // was thrown.
                DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                // Any exception, including the validation messages thrown above, is shown and the
                // form stays open. AddRequest calls already made in the loop before the failure
                // are not undone.
                ex.ShowError();
            }
        }

        private void ModeByUnit_Shown(object sender, EventArgs e)
        {
            // checkEditModeByUnit sits under the packages editor and checkEditMode under the
            // pieces editor. The saved setting or a hidden pieces editor selects packages;
            // otherwise pieces are selected.
            if (AppConfigManager.Model.AddToSaleFocusToUnit || groupBox8.Visibility == LayoutVisibility.Never)
            {
                checkEditModeByUnit.Checked = true;
                packageCountEdit.Focus();
            }
            else
            {
                checkEditMode.Checked = true;
                unitCountEdit.Focus();
            }

            // A supplied marking code overrides the choice above and focuses the pieces editor.
            if (!string.IsNullOrEmpty(this.ProductLabel))
            {
                unitCountEdit.Focus();
            }
            // Handlers are attached only after the initial Checked value is set, so that setting
            // does not fire them and rewrite the config. Removing before adding keeps a single
            // subscription if Shown fires again.
            checkEditModeByUnit.CheckedChanged -= checkEditModeByUnit_CheckedChanged;
            checkEditModeByUnit.CheckedChanged += checkEditModeByUnit_CheckedChanged;
            checkEditMode.CheckedChanged -= checkEditMode_CheckedChanged;
            checkEditMode.CheckedChanged += checkEditMode_CheckedChanged;

            // When the total in pieces exceeds the minimum sale, the pieces spinner steps by that
            // minimum. For example, with a minimum of 3 the up and down buttons move 0, 3, 6.
            PackageCalculator.Calculate(viewModel.Model.Rest, viewModel.Model.PieceCount, viewModel.Model.PriceSales);
            if ((PackageCalculator.Packages * PackageCalculator.PieceCount + PackageCalculator.Pieces) > viewModel.Model.MinSalePieceQuantity)
            {
                unitCountEdit.Properties.Increment = viewModel.Model.MinSalePieceQuantity.Value;
            }
        }

        /// <summary>
        /// The two checkboxes mirror each other: setting the other box fires its handler, which
        /// sets this box to the value it already has, so the bounce stops after one round. Each
        /// toggle therefore saves the config twice, with the same flag value.
        /// </summary>
        private void checkEditMode_CheckedChanged(object sender, EventArgs e)
        {
            checkEditModeByUnit.Checked = !checkEditMode.Checked;
            AppConfigManager.Model.AddToSaleFocusToUnit = !checkEditMode.Checked;
            AppConfigManager.Save();
        }

        private void checkEditModeByUnit_CheckedChanged(object sender, EventArgs e)
        {
            checkEditMode.Checked = !checkEditModeByUnit.Checked;
            AppConfigManager.Model.AddToSaleFocusToUnit = checkEditModeByUnit.Checked;
            AppConfigManager.Save();
        }

        /// <summary>
        /// KeyPreview is on, so Escape is seen here from any focused editor.
        /// </summary>
        private void ModeByUnit_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                DialogResult = DialogResult.Cancel;
            }
        }

        /// <summary>
        /// Tab or numeric-keypad plus jumps to the pieces editor with its text selected. Handled
        /// suppresses the key's normal effect.
        /// </summary>
        private void packageCountEdit_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Tab || e.KeyCode == Keys.Add)
            {
                unitCountEdit.Focus();
                unitCountEdit.SelectAll();
                e.Handled = true;
            }
        }

        /// <summary>
        /// Same shortcut in reverse, back to the packages editor.
        /// </summary>
        private void unitCountEdit_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Tab || e.KeyCode == Keys.Add)
            {
                packageCountEdit.Focus();
                packageCountEdit.SelectAll();
                e.Handled = true;
            }
        }

        private void packageCountEdit_EditValueChanged(object sender, EventArgs e)
        {
        }

        private void unitCountEdit_EditValueChanged(object sender, EventArgs e)
        {
        }

        private void unitCountEdit_KeyUp(object sender, KeyEventArgs e)
        {

        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// modelBindingSource reads the Model member of addToSaleBindingSource, so every editor
        /// binds to RestViewModel.Model once LoadInfo assigns the view model. The two quantity
        /// spinners update the model on each property change, which lets the bound TotalSum label
        /// follow the input. Their MinValue decimals carry the sign bit, giving a range of -9999 to
        /// 9999.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AddToSaleDetailView));
            this.dataLayoutControl = new DevExpress.XtraDataLayout.DataLayoutControl();
            this.prescriptionLabel = new DevExpress.XtraEditors.LabelControl();
            this.narcoticLabel = new DevExpress.XtraEditors.LabelControl();
            this.pieceCountTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.modelBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.addToSaleBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.totalLabel = new DevExpress.XtraEditors.LabelControl();
            this.btnOk = new DevExpress.XtraEditors.SimpleButton();
            this.manufacturerTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.unitTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.restTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.priceTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.seriesTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.expiryDateEdit = new DevExpress.XtraEditors.DateEdit();
            this.supplierTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.internationalNameTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.vatTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.packageCountEdit = new DevExpress.XtraEditors.SpinEdit();
            this.unitCountEdit = new DevExpress.XtraEditors.SpinEdit();
            this.memoEditNarkotic = new DevExpress.XtraEditors.MemoEdit();
            this.piecePriceTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.labeledCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            this.minSaleLabel = new DevExpress.XtraEditors.LabelControl();
            this.layoutRoot = new DevExpress.XtraLayout.LayoutControlGroup();
            this.mainGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this.itemProductName = new DevExpress.XtraLayout.LayoutControlItem();
            this.itemManufacturer = new DevExpress.XtraLayout.LayoutControlItem();
            this.itemInternationalName = new DevExpress.XtraLayout.LayoutControlItem();
            this.quantityGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this.quantityLabelItem = new DevExpress.XtraLayout.SimpleLabelItem();
            this.quantityEmptySpace = new DevExpress.XtraLayout.EmptySpaceItem();
            this.packageCountItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.groupBox8 = new DevExpress.XtraLayout.LayoutControlItem();
            this.itemExpiryDate = new DevExpress.XtraLayout.LayoutControlItem();
            this.itemSeries = new DevExpress.XtraLayout.LayoutControlItem();
            this.itemSupplier = new DevExpress.XtraLayout.LayoutControlItem();
            this.restGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this.itemUnit = new DevExpress.XtraLayout.LayoutControlItem();
            this.itemRest = new DevExpress.XtraLayout.LayoutControlItem();
            this.itemOk = new DevExpress.XtraLayout.LayoutControlItem();
            this.itemTotal = new DevExpress.XtraLayout.LayoutControlItem();
            this.bottomEmptySpace = new DevExpress.XtraLayout.EmptySpaceItem();
            this.buttonsSeparator = new DevExpress.XtraLayout.SimpleSeparator();
            this.itemCancel = new DevExpress.XtraLayout.LayoutControlItem();
            this.buttonsEmptySpace = new DevExpress.XtraLayout.EmptySpaceItem();
            this.itemVat = new DevExpress.XtraLayout.LayoutControlItem();
            this.itemPieceCount = new DevExpress.XtraLayout.LayoutControlItem();
            this.itemPrice = new DevExpress.XtraLayout.LayoutControlItem();
            this.itemPiecePrice = new DevExpress.XtraLayout.LayoutControlItem();
            this.topSeparator = new DevExpress.XtraLayout.SimpleSeparator();
            this.sbor = new DevExpress.XtraLayout.LayoutControlItem();
            this.itemLabeled = new DevExpress.XtraLayout.LayoutControlItem();
            this.itemnarko = new DevExpress.XtraLayout.LayoutControlItem();
            this.itemMinSale = new DevExpress.XtraLayout.LayoutControlItem();
            this.piecePriceEmptySpace = new DevExpress.XtraLayout.EmptySpaceItem();
            this.checkEditModeByUnit = new DevExpress.XtraEditors.CheckEdit();
            this.cheboxblock = new DevExpress.XtraLayout.LayoutControlItem();
            this.checkEditMode = new DevExpress.XtraEditors.CheckEdit();
            this.gorizontal = new DevExpress.XtraLayout.LayoutControlItem();
            this.quantityBottomEmptySpace = new DevExpress.XtraLayout.EmptySpaceItem();
            this.quantityTopEmptySpace = new DevExpress.XtraLayout.EmptySpaceItem();
            ((System.ComponentModel.ISupportInitialize)(this.dataLayoutControl)).BeginInit();
            this.dataLayoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pieceCountTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.modelBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.addToSaleBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.manufacturerTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.unitTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.restTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.priceTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.seriesTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.expiryDateEdit.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.expiryDateEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.supplierTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.internationalNameTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.vatTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.packageCountEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.unitCountEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEditNarkotic.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.piecePriceTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.labeledCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutRoot)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mainGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.itemProductName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.itemManufacturer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.itemInternationalName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.quantityGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.quantityLabelItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.quantityEmptySpace)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.packageCountItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.itemExpiryDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.itemSeries)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.itemSupplier)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.restGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.itemUnit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.itemRest)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.itemOk)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.itemTotal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bottomEmptySpace)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonsSeparator)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.itemCancel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonsEmptySpace)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.itemVat)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.itemPieceCount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.itemPrice)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.itemPiecePrice)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.topSeparator)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sbor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.itemLabeled)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.itemnarko)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.itemMinSale)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.piecePriceEmptySpace)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditModeByUnit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cheboxblock)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditMode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gorizontal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.quantityBottomEmptySpace)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.quantityTopEmptySpace)).BeginInit();
            this.SuspendLayout();
            // 
            // dataLayoutControl
            // 
            this.dataLayoutControl.Controls.Add(this.checkEditMode);
            this.dataLayoutControl.Controls.Add(this.checkEditModeByUnit);
            this.dataLayoutControl.Controls.Add(this.prescriptionLabel);
            this.dataLayoutControl.Controls.Add(this.narcoticLabel);
            this.dataLayoutControl.Controls.Add(this.pieceCountTextEdit);
            this.dataLayoutControl.Controls.Add(this.btnCancel);
            this.dataLayoutControl.Controls.Add(this.totalLabel);
            this.dataLayoutControl.Controls.Add(this.btnOk);
            this.dataLayoutControl.Controls.Add(this.manufacturerTextEdit);
            this.dataLayoutControl.Controls.Add(this.unitTextEdit);
            this.dataLayoutControl.Controls.Add(this.restTextEdit);
            this.dataLayoutControl.Controls.Add(this.priceTextEdit);
            this.dataLayoutControl.Controls.Add(this.seriesTextEdit);
            this.dataLayoutControl.Controls.Add(this.expiryDateEdit);
            this.dataLayoutControl.Controls.Add(this.supplierTextEdit);
            this.dataLayoutControl.Controls.Add(this.internationalNameTextEdit);
            this.dataLayoutControl.Controls.Add(this.vatTextEdit);
            this.dataLayoutControl.Controls.Add(this.packageCountEdit);
            this.dataLayoutControl.Controls.Add(this.unitCountEdit);
            this.dataLayoutControl.Controls.Add(this.memoEditNarkotic);
            this.dataLayoutControl.Controls.Add(this.piecePriceTextEdit);
            this.dataLayoutControl.Controls.Add(this.labeledCheckEdit);
            this.dataLayoutControl.Controls.Add(this.minSaleLabel);
            this.dataLayoutControl.DataSource = this.modelBindingSource;
            this.dataLayoutControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataLayoutControl.Location = new System.Drawing.Point(0, 0);
            this.dataLayoutControl.Name = "dataLayoutControl";
            this.dataLayoutControl.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(788, 227, 650, 400);
            this.dataLayoutControl.Root = this.layoutRoot;
            this.dataLayoutControl.Size = new System.Drawing.Size(527, 642);
            this.dataLayoutControl.TabIndex = 0;
            this.dataLayoutControl.Text = "dataLayoutControl";
            // 
            // prescriptionLabel
            // 
            this.prescriptionLabel.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.prescriptionLabel.Appearance.ForeColor = System.Drawing.Color.Red;
            this.prescriptionLabel.Appearance.Options.UseFont = true;
            this.prescriptionLabel.Appearance.Options.UseForeColor = true;
            this.prescriptionLabel.Location = new System.Drawing.Point(215, 493);
            this.prescriptionLabel.Name = "prescriptionLabel";
            this.prescriptionLabel.Size = new System.Drawing.Size(96, 19);
            this.prescriptionLabel.StyleController = this.dataLayoutControl;
            this.prescriptionLabel.TabIndex = 25;
            this.prescriptionLabel.Text = "По рецепту";
            // 
            // narcoticLabel
            // 
            this.narcoticLabel.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.narcoticLabel.Appearance.ForeColor = System.Drawing.Color.Red;
            this.narcoticLabel.Appearance.Options.UseFont = true;
            this.narcoticLabel.Appearance.Options.UseForeColor = true;
            this.narcoticLabel.Location = new System.Drawing.Point(128, 470);
            this.narcoticLabel.Name = "narcoticLabel";
            this.narcoticLabel.Size = new System.Drawing.Size(270, 19);
            this.narcoticLabel.StyleController = this.dataLayoutControl;
            this.narcoticLabel.TabIndex = 24;
            this.narcoticLabel.Text = "Наркотическое средство";
            // 
            // pieceCountTextEdit
            // 
            this.pieceCountTextEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.modelBindingSource, "PieceCount", true));
            this.pieceCountTextEdit.Location = new System.Drawing.Point(465, 258);
            this.pieceCountTextEdit.Name = "pieceCountTextEdit";
            this.pieceCountTextEdit.Properties.ReadOnly = true;
            this.pieceCountTextEdit.Size = new System.Drawing.Size(50, 26);
            this.pieceCountTextEdit.StyleController = this.dataLayoutControl;
            this.pieceCountTextEdit.TabIndex = 21;
            // 
            // modelBindingSource
            // 
            this.modelBindingSource.DataMember = "Model";
            this.modelBindingSource.DataSource = this.addToSaleBindingSource;
            // 
            // addToSaleBindingSource
            // 
            this.addToSaleBindingSource.DataSource = typeof(RestViewModel);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(251, 606);
            this.btnCancel.MaximumSize = new System.Drawing.Size(130, 0);
            this.btnCancel.MinimumSize = new System.Drawing.Size(130, 0);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(130, 24);
            this.btnCancel.StyleController = this.dataLayoutControl;
            this.btnCancel.TabIndex = 20;
            this.btnCancel.Text = "Отмена";
            // 
            // totalLabel
            // 
            this.totalLabel.Appearance.BackColor = System.Drawing.Color.Yellow;
            this.totalLabel.Appearance.Font = new System.Drawing.Font("Tahoma", 36F);
            this.totalLabel.Appearance.ForeColor = System.Drawing.Color.Black;
            this.totalLabel.Appearance.Options.UseBackColor = true;
            this.totalLabel.Appearance.Options.UseFont = true;
            this.totalLabel.Appearance.Options.UseForeColor = true;
            this.totalLabel.Appearance.Options.UseTextOptions = true;
            this.totalLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.totalLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.totalLabel.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.modelBindingSource, "TotalSum", true));
            this.totalLabel.Location = new System.Drawing.Point(12, 516);
            this.totalLabel.Name = "totalLabel";
            this.totalLabel.Size = new System.Drawing.Size(503, 58);
            this.totalLabel.StyleController = this.dataLayoutControl;
            this.totalLabel.TabIndex = 17;
            this.totalLabel.Text = "0.00";
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(385, 606);
            this.btnOk.MaximumSize = new System.Drawing.Size(130, 0);
            this.btnOk.MinimumSize = new System.Drawing.Size(130, 0);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(130, 24);
            this.btnOk.StyleController = this.dataLayoutControl;
            this.btnOk.TabIndex = 16;
            this.btnOk.TabStop = false;
            this.btnOk.Text = "Добавить";
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // manufacturerTextEdit
            // 
            this.manufacturerTextEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.modelBindingSource, "FactoryName", true));
            this.manufacturerTextEdit.Location = new System.Drawing.Point(137, 78);
            this.manufacturerTextEdit.Name = "manufacturerTextEdit";
            this.manufacturerTextEdit.Properties.ReadOnly = true;
            this.manufacturerTextEdit.Size = new System.Drawing.Size(378, 26);
            this.manufacturerTextEdit.StyleController = this.dataLayoutControl;
            this.manufacturerTextEdit.TabIndex = 5;
            this.manufacturerTextEdit.TabStop = false;
            // 
            // unitTextEdit
            // 
            this.unitTextEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.modelBindingSource, "Unit", true));
            this.unitTextEdit.Location = new System.Drawing.Point(92, 295);
            this.unitTextEdit.Name = "unitTextEdit";
            this.unitTextEdit.Properties.ReadOnly = true;
            this.unitTextEdit.Size = new System.Drawing.Size(192, 26);
            this.unitTextEdit.StyleController = this.dataLayoutControl;
            this.unitTextEdit.TabIndex = 8;
            this.unitTextEdit.TabStop = false;
            // 
            // restTextEdit
            // 
            this.restTextEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.modelBindingSource, "Rest", true));
            this.restTextEdit.Location = new System.Drawing.Point(401, 295);
            this.restTextEdit.Name = "restTextEdit";
            this.restTextEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.restTextEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.restTextEdit.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.restTextEdit.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.NumericMaskManager));
            this.restTextEdit.Properties.MaskSettings.Set("mask", "n2");
            this.restTextEdit.Properties.ReadOnly = true;
            this.restTextEdit.Size = new System.Drawing.Size(107, 26);
            this.restTextEdit.StyleController = this.dataLayoutControl;
            this.restTextEdit.TabIndex = 9;
            this.restTextEdit.TabStop = false;
            // 
            // priceTextEdit
            // 
            this.priceTextEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.modelBindingSource, "PriceSales", true));
            this.priceTextEdit.Location = new System.Drawing.Point(137, 228);
            this.priceTextEdit.Name = "priceTextEdit";
            this.priceTextEdit.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.priceTextEdit.Properties.Appearance.Options.UseFont = true;
            this.priceTextEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.priceTextEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.priceTextEdit.Properties.DisplayFormat.FormatString = "n2";
            this.priceTextEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.priceTextEdit.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.priceTextEdit.Properties.ReadOnly = true;
            this.priceTextEdit.Size = new System.Drawing.Size(179, 26);
            this.priceTextEdit.StyleController = this.dataLayoutControl;
            this.priceTextEdit.TabIndex = 10;
            this.priceTextEdit.TabStop = false;
            // 
            // seriesTextEdit
            // 
            this.seriesTextEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.modelBindingSource, "Series", true));
            this.seriesTextEdit.Location = new System.Drawing.Point(137, 198);
            this.seriesTextEdit.Name = "seriesTextEdit";
            this.seriesTextEdit.Properties.ReadOnly = true;
            this.seriesTextEdit.Size = new System.Drawing.Size(378, 26);
            this.seriesTextEdit.StyleController = this.dataLayoutControl;
            this.seriesTextEdit.TabIndex = 11;
            this.seriesTextEdit.TabStop = false;
            // 
            // expiryDateEdit
            // 
            this.expiryDateEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.modelBindingSource, "ShelfLife", true));
            this.expiryDateEdit.EditValue = null;
            this.expiryDateEdit.Location = new System.Drawing.Point(137, 168);
            this.expiryDateEdit.Name = "expiryDateEdit";
            this.expiryDateEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.expiryDateEdit.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.expiryDateEdit.Properties.ReadOnly = true;
            this.expiryDateEdit.Size = new System.Drawing.Size(164, 26);
            this.expiryDateEdit.StyleController = this.dataLayoutControl;
            this.expiryDateEdit.TabIndex = 12;
            this.expiryDateEdit.TabStop = false;
            // 
            // supplierTextEdit
            // 
            this.supplierTextEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.modelBindingSource, "Supplier", true));
            this.supplierTextEdit.Location = new System.Drawing.Point(137, 138);
            this.supplierTextEdit.Name = "supplierTextEdit";
            this.supplierTextEdit.Properties.ReadOnly = true;
            this.supplierTextEdit.Size = new System.Drawing.Size(378, 26);
            this.supplierTextEdit.StyleController = this.dataLayoutControl;
            this.supplierTextEdit.TabIndex = 13;
            this.supplierTextEdit.TabStop = false;
            // 
            // internationalNameTextEdit
            // 
            this.internationalNameTextEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.modelBindingSource, "InternationalName", true));
            this.internationalNameTextEdit.Location = new System.Drawing.Point(137, 108);
            this.internationalNameTextEdit.Name = "internationalNameTextEdit";
            this.internationalNameTextEdit.Properties.ReadOnly = true;
            this.internationalNameTextEdit.Size = new System.Drawing.Size(378, 26);
            this.internationalNameTextEdit.StyleController = this.dataLayoutControl;
            this.internationalNameTextEdit.TabIndex = 14;
            this.internationalNameTextEdit.TabStop = false;
            // 
            // vatTextEdit
            // 
            this.vatTextEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.modelBindingSource, "Vat", true));
            this.vatTextEdit.Location = new System.Drawing.Point(370, 228);
            this.vatTextEdit.Name = "vatTextEdit";
            this.vatTextEdit.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            this.vatTextEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.vatTextEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.vatTextEdit.Properties.Mask.EditMask = "n2";
            this.vatTextEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.vatTextEdit.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.vatTextEdit.Properties.ReadOnly = true;
            this.vatTextEdit.Size = new System.Drawing.Size(145, 26);
            this.vatTextEdit.StyleController = this.dataLayoutControl;
            this.vatTextEdit.TabIndex = 15;
            this.vatTextEdit.TabStop = false;
            // 
            // packageCountEdit
            // 
            this.packageCountEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.modelBindingSource, "Quantity", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.packageCountEdit.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.packageCountEdit.Location = new System.Drawing.Point(178, 339);
            this.packageCountEdit.MaximumSize = new System.Drawing.Size(110, 0);
            this.packageCountEdit.MinimumSize = new System.Drawing.Size(110, 0);
            this.packageCountEdit.Name = "packageCountEdit";
            this.packageCountEdit.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 40F);
            this.packageCountEdit.Properties.Appearance.Options.UseFont = true;
            this.packageCountEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.packageCountEdit.Properties.EditValueChangedFiringMode = DevExpress.XtraEditors.Controls.EditValueChangedFiringMode.Default;
            this.packageCountEdit.Properties.IsFloatValue = false;
            this.packageCountEdit.Properties.MaskSettings.Set("mask", "d");
            this.packageCountEdit.Properties.MaxValue = new decimal(new int[] {
            9999,
            0,
            0,
            0});
            this.packageCountEdit.Properties.MinValue = new decimal(new int[] {
            9999,
            0,
            0,
            -2147483648});
            this.packageCountEdit.Size = new System.Drawing.Size(110, 70);
            this.packageCountEdit.StyleController = this.dataLayoutControl;
            this.packageCountEdit.TabIndex = 18;
            this.packageCountEdit.EditValueChanged += new System.EventHandler(this.packageCountEdit_EditValueChanged);
            this.packageCountEdit.KeyDown += new System.Windows.Forms.KeyEventHandler(this.packageCountEdit_KeyDown);
            // 
            // unitCountEdit
            // 
            this.unitCountEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.modelBindingSource, "PieceQuantity", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.unitCountEdit.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.unitCountEdit.Location = new System.Drawing.Point(330, 339);
            this.unitCountEdit.MaximumSize = new System.Drawing.Size(110, 0);
            this.unitCountEdit.MinimumSize = new System.Drawing.Size(110, 0);
            this.unitCountEdit.Name = "unitCountEdit";
            this.unitCountEdit.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 40F);
            this.unitCountEdit.Properties.Appearance.Options.UseFont = true;
            this.unitCountEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.unitCountEdit.Properties.EditValueChangedFiringMode = DevExpress.XtraEditors.Controls.EditValueChangedFiringMode.Default;
            this.unitCountEdit.Properties.IsFloatValue = false;
            this.unitCountEdit.Properties.MaskSettings.Set("mask", "d");
            this.unitCountEdit.Properties.MaxValue = new decimal(new int[] {
            9999,
            0,
            0,
            0});
            this.unitCountEdit.Properties.MinValue = new decimal(new int[] {
            9999,
            0,
            0,
            -2147483648});
            this.unitCountEdit.Size = new System.Drawing.Size(110, 70);
            this.unitCountEdit.StyleController = this.dataLayoutControl;
            this.unitCountEdit.TabIndex = 19;
            this.unitCountEdit.KeyDown += new System.Windows.Forms.KeyEventHandler(this.unitCountEdit_KeyDown);
            this.unitCountEdit.KeyUp += new System.Windows.Forms.KeyEventHandler(this.unitCountEdit_KeyUp);
            // 
            // memoEditNarkotic
            // 
            this.memoEditNarkotic.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.modelBindingSource, "ProductName", true));
            this.memoEditNarkotic.EditValue = "Наименование товара";
            this.memoEditNarkotic.Location = new System.Drawing.Point(12, 12);
            this.memoEditNarkotic.Name = "memoEditNarkotic";
            this.memoEditNarkotic.Properties.Appearance.BackColor = System.Drawing.Color.Yellow;
            this.memoEditNarkotic.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 16F, System.Drawing.FontStyle.Bold);
            this.memoEditNarkotic.Properties.Appearance.ForeColor = System.Drawing.Color.Black;
            this.memoEditNarkotic.Properties.Appearance.Options.UseBackColor = true;
            this.memoEditNarkotic.Properties.Appearance.Options.UseFont = true;
            this.memoEditNarkotic.Properties.Appearance.Options.UseForeColor = true;
            this.memoEditNarkotic.Properties.ReadOnly = true;
            this.memoEditNarkotic.Properties.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.memoEditNarkotic.Properties.UseAdvancedMode = DevExpress.Utils.DefaultBoolean.True;
            this.memoEditNarkotic.Size = new System.Drawing.Size(503, 61);
            this.memoEditNarkotic.StyleController = this.dataLayoutControl;
            this.memoEditNarkotic.TabIndex = 4;
            this.memoEditNarkotic.TabStop = false;
            // 
            // piecePriceTextEdit
            // 
            this.piecePriceTextEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.modelBindingSource, "PieceSalePrice", true));
            this.piecePriceTextEdit.Location = new System.Drawing.Point(137, 258);
            this.piecePriceTextEdit.Name = "piecePriceTextEdit";
            this.piecePriceTextEdit.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.piecePriceTextEdit.Properties.Appearance.Options.UseFont = true;
            this.piecePriceTextEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.piecePriceTextEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.piecePriceTextEdit.Properties.DisplayFormat.FormatString = "n2";
            this.piecePriceTextEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.piecePriceTextEdit.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.piecePriceTextEdit.Properties.ReadOnly = true;
            this.piecePriceTextEdit.Size = new System.Drawing.Size(147, 26);
            this.piecePriceTextEdit.StyleController = this.dataLayoutControl;
            this.piecePriceTextEdit.TabIndex = 22;
            // 
            // labeledCheckEdit
            // 
            this.labeledCheckEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.modelBindingSource, "IsLebeled", true));
            this.labeledCheckEdit.Location = new System.Drawing.Point(305, 169);
            this.labeledCheckEdit.Name = "labeledCheckEdit";
            this.labeledCheckEdit.Properties.Caption = "Маркированный товар";
            this.labeledCheckEdit.Properties.GlyphAlignment = DevExpress.Utils.HorzAlignment.Default;
            this.labeledCheckEdit.Size = new System.Drawing.Size(210, 23);
            this.labeledCheckEdit.StyleController = this.dataLayoutControl;
            this.labeledCheckEdit.TabIndex = 26;
            // 
            // minSaleLabel
            // 
            this.minSaleLabel.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.minSaleLabel.Appearance.ForeColor = System.Drawing.Color.RoyalBlue;
            this.minSaleLabel.Appearance.Options.UseFont = true;
            this.minSaleLabel.Appearance.Options.UseForeColor = true;
            this.minSaleLabel.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.modelBindingSource, "MinSaleDisplayMessage", true));
            this.minSaleLabel.Location = new System.Drawing.Point(122, 447);
            this.minSaleLabel.Name = "minSaleLabel";
            this.minSaleLabel.Size = new System.Drawing.Size(283, 19);
            this.minSaleLabel.StyleController = this.dataLayoutControl;
            this.minSaleLabel.TabIndex = 24;
            this.minSaleLabel.Text = "Минимальная продажа";
            // 
            // layoutRoot
            // 
            this.layoutRoot.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutRoot.GroupBordersVisible = false;
            this.layoutRoot.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.mainGroup});
            this.layoutRoot.Name = "layoutRoot";
            this.layoutRoot.Size = new System.Drawing.Size(527, 642);
            this.layoutRoot.TextVisible = false;
            // 
            // mainGroup
            // 
            this.mainGroup.AllowDrawBackground = false;
            this.mainGroup.GroupBordersVisible = false;
            this.mainGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.itemProductName,
            this.itemManufacturer,
            this.itemInternationalName,
            this.quantityGroup,
            this.itemExpiryDate,
            this.itemSeries,
            this.itemSupplier,
            this.restGroup,
            this.itemOk,
            this.itemTotal,
            this.bottomEmptySpace,
            this.buttonsSeparator,
            this.itemCancel,
            this.buttonsEmptySpace,
            this.itemVat,
            this.itemPieceCount,
            this.itemPrice,
            this.itemPiecePrice,
            this.topSeparator,
            this.sbor,
            this.itemLabeled,
            this.itemnarko,
            this.itemMinSale,
            this.piecePriceEmptySpace});
            this.mainGroup.Location = new System.Drawing.Point(0, 0);
            this.mainGroup.Name = "mainGroup";
            this.mainGroup.Size = new System.Drawing.Size(507, 622);
            // 
            // itemProductName
            // 
            this.itemProductName.Control = this.memoEditNarkotic;
            this.itemProductName.Location = new System.Drawing.Point(0, 0);
            this.itemProductName.MaxSize = new System.Drawing.Size(0, 65);
            this.itemProductName.MinSize = new System.Drawing.Size(14, 65);
            this.itemProductName.Name = "itemProductName";
            this.itemProductName.Size = new System.Drawing.Size(507, 65);
            this.itemProductName.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.itemProductName.Text = "Наименование";
            this.itemProductName.TextLocation = DevExpress.Utils.Locations.Right;
            this.itemProductName.TextSize = new System.Drawing.Size(0, 0);
            this.itemProductName.TextVisible = false;
            // 
            // itemManufacturer
            // 
            this.itemManufacturer.Control = this.manufacturerTextEdit;
            this.itemManufacturer.Location = new System.Drawing.Point(0, 66);
            this.itemManufacturer.Name = "itemManufacturer";
            this.itemManufacturer.Size = new System.Drawing.Size(507, 30);
            this.itemManufacturer.Text = "Производитель";
            this.itemManufacturer.TextSize = new System.Drawing.Size(113, 19);
            // 
            // itemInternationalName
            // 
            this.itemInternationalName.Control = this.internationalNameTextEdit;
            this.itemInternationalName.Location = new System.Drawing.Point(0, 96);
            this.itemInternationalName.Name = "itemInternationalName";
            this.itemInternationalName.Size = new System.Drawing.Size(507, 30);
            this.itemInternationalName.Text = "МНН";
            this.itemInternationalName.TextSize = new System.Drawing.Size(113, 19);
            // 
            // quantityGroup
            // 
            this.quantityGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.quantityLabelItem,
            this.quantityEmptySpace,
            this.packageCountItem,
            this.groupBox8,
            this.cheboxblock,
            this.gorizontal,
            this.quantityBottomEmptySpace,
            this.quantityTopEmptySpace});
            this.quantityGroup.Location = new System.Drawing.Point(0, 320);
            this.quantityGroup.Name = "quantityGroup";
            this.quantityGroup.Padding = new DevExpress.XtraLayout.Utils.Padding(4, 4, 4, 4);
            this.quantityGroup.Size = new System.Drawing.Size(507, 115);
            this.quantityGroup.Text = "Количество";
            this.quantityGroup.TextVisible = false;
            // 
            // quantityLabelItem
            // 
            this.quantityLabelItem.AllowHotTrack = false;
            this.quantityLabelItem.Location = new System.Drawing.Point(0, 28);
            this.quantityLabelItem.MaxSize = new System.Drawing.Size(128, 23);
            this.quantityLabelItem.MinSize = new System.Drawing.Size(128, 23);
            this.quantityLabelItem.Name = "quantityLabelItem";
            this.quantityLabelItem.Size = new System.Drawing.Size(128, 23);
            this.quantityLabelItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.quantityLabelItem.Text = "Количество";
            this.quantityLabelItem.TextSize = new System.Drawing.Size(113, 19);
            // 
            // quantityEmptySpace
            // 
            this.quantityEmptySpace.AllowHotTrack = false;
            this.quantityEmptySpace.Location = new System.Drawing.Point(128, 28);
            this.quantityEmptySpace.MaxSize = new System.Drawing.Size(31, 0);
            this.quantityEmptySpace.MinSize = new System.Drawing.Size(31, 9);
            this.quantityEmptySpace.Name = "quantityEmptySpace";
            this.quantityEmptySpace.Size = new System.Drawing.Size(31, 23);
            this.quantityEmptySpace.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.quantityEmptySpace.TextSize = new System.Drawing.Size(0, 0);
            // 
            // packageCountItem
            // 
            this.packageCountItem.ContentHorzAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.packageCountItem.Control = this.packageCountEdit;
            this.packageCountItem.Location = new System.Drawing.Point(159, 0);
            this.packageCountItem.Name = "packageCountItem";
            this.packageCountItem.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 15, 2, 2);
            this.packageCountItem.Size = new System.Drawing.Size(152, 74);
            this.packageCountItem.Text = "Уп.";
            this.packageCountItem.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.packageCountItem.TextLocation = DevExpress.Utils.Locations.Top;
            this.packageCountItem.TextSize = new System.Drawing.Size(20, 19);
            this.packageCountItem.TextToControlDistance = 5;
            // 
            // groupBox8
            // 
            this.groupBox8.ContentHorzAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.groupBox8.Control = this.unitCountEdit;
            this.groupBox8.Location = new System.Drawing.Point(311, 0);
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 15, 2, 2);
            this.groupBox8.Size = new System.Drawing.Size(182, 74);
            this.groupBox8.Text = "Шт.";
            this.groupBox8.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.groupBox8.TextLocation = DevExpress.Utils.Locations.Top;
            this.groupBox8.TextSize = new System.Drawing.Size(24, 19);
            this.groupBox8.TextToControlDistance = 5;
            // 
            // itemExpiryDate
            // 
            this.itemExpiryDate.Control = this.expiryDateEdit;
            this.itemExpiryDate.Location = new System.Drawing.Point(0, 156);
            this.itemExpiryDate.Name = "itemExpiryDate";
            this.itemExpiryDate.Size = new System.Drawing.Size(293, 30);
            this.itemExpiryDate.Text = "Срок годности";
            this.itemExpiryDate.TextSize = new System.Drawing.Size(113, 19);
            // 
            // itemSeries
            // 
            this.itemSeries.Control = this.seriesTextEdit;
            this.itemSeries.Location = new System.Drawing.Point(0, 186);
            this.itemSeries.Name = "itemSeries";
            this.itemSeries.Size = new System.Drawing.Size(507, 30);
            this.itemSeries.Text = "Серия";
            this.itemSeries.TextSize = new System.Drawing.Size(113, 19);
            // 
            // itemSupplier
            // 
            this.itemSupplier.Control = this.supplierTextEdit;
            this.itemSupplier.Location = new System.Drawing.Point(0, 126);
            this.itemSupplier.Name = "itemSupplier";
            this.itemSupplier.Size = new System.Drawing.Size(507, 30);
            this.itemSupplier.Text = "Поставщик";
            this.itemSupplier.TextSize = new System.Drawing.Size(113, 19);
            // 
            // restGroup
            // 
            this.restGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.itemUnit,
            this.itemRest});
            this.restGroup.Location = new System.Drawing.Point(0, 276);
            this.restGroup.Name = "restGroup";
            this.restGroup.Padding = new DevExpress.XtraLayout.Utils.Padding(4, 4, 4, 4);
            this.restGroup.Size = new System.Drawing.Size(507, 44);
            this.restGroup.Text = "Остаток";
            this.restGroup.TextVisible = false;
            // 
            // itemUnit
            // 
            this.itemUnit.Control = this.unitTextEdit;
            this.itemUnit.Location = new System.Drawing.Point(0, 0);
            this.itemUnit.Name = "itemUnit";
            this.itemUnit.Size = new System.Drawing.Size(269, 30);
            this.itemUnit.Text = "Остаток";
            this.itemUnit.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.itemUnit.TextSize = new System.Drawing.Size(68, 19);
            this.itemUnit.TextToControlDistance = 5;
            // 
            // itemRest
            // 
            this.itemRest.Control = this.restTextEdit;
            this.itemRest.Location = new System.Drawing.Point(269, 0);
            this.itemRest.Name = "itemRest";
            this.itemRest.Padding = new DevExpress.XtraLayout.Utils.Padding(30, 2, 2, 2);
            this.itemRest.Size = new System.Drawing.Size(224, 30);
            this.itemRest.Text = "В штуках";
            this.itemRest.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.itemRest.TextSize = new System.Drawing.Size(80, 19);
            this.itemRest.TextToControlDistance = 5;
            // 
            // itemOk
            // 
            this.itemOk.Control = this.btnOk;
            this.itemOk.Location = new System.Drawing.Point(373, 594);
            this.itemOk.Name = "itemOk";
            this.itemOk.Size = new System.Drawing.Size(134, 28);
            this.itemOk.TextSize = new System.Drawing.Size(0, 0);
            this.itemOk.TextVisible = false;
            // 
            // itemTotal
            // 
            this.itemTotal.Control = this.totalLabel;
            this.itemTotal.Location = new System.Drawing.Point(0, 504);
            this.itemTotal.Name = "itemTotal";
            this.itemTotal.Size = new System.Drawing.Size(507, 62);
            this.itemTotal.TextSize = new System.Drawing.Size(0, 0);
            this.itemTotal.TextVisible = false;
            // 
            // bottomEmptySpace
            // 
            this.bottomEmptySpace.AllowHotTrack = false;
            this.bottomEmptySpace.Location = new System.Drawing.Point(0, 566);
            this.bottomEmptySpace.Name = "bottomEmptySpace";
            this.bottomEmptySpace.Size = new System.Drawing.Size(507, 27);
            this.bottomEmptySpace.TextSize = new System.Drawing.Size(0, 0);
            // 
            // buttonsSeparator
            // 
            this.buttonsSeparator.AllowHotTrack = false;
            this.buttonsSeparator.Location = new System.Drawing.Point(0, 593);
            this.buttonsSeparator.Name = "buttonsSeparator";
            this.buttonsSeparator.Size = new System.Drawing.Size(507, 1);
            // 
            // itemCancel
            // 
            this.itemCancel.Control = this.btnCancel;
            this.itemCancel.Location = new System.Drawing.Point(239, 594);
            this.itemCancel.Name = "itemCancel";
            this.itemCancel.Size = new System.Drawing.Size(134, 28);
            this.itemCancel.TextSize = new System.Drawing.Size(0, 0);
            this.itemCancel.TextVisible = false;
            // 
            // buttonsEmptySpace
            // 
            this.buttonsEmptySpace.AllowHotTrack = false;
            this.buttonsEmptySpace.Location = new System.Drawing.Point(0, 594);
            this.buttonsEmptySpace.Name = "buttonsEmptySpace";
            this.buttonsEmptySpace.Size = new System.Drawing.Size(239, 28);
            this.buttonsEmptySpace.TextSize = new System.Drawing.Size(0, 0);
            // 
            // itemVat
            // 
            this.itemVat.Control = this.vatTextEdit;
            this.itemVat.Location = new System.Drawing.Point(308, 216);
            this.itemVat.Name = "itemVat";
            this.itemVat.Padding = new DevExpress.XtraLayout.Utils.Padding(15, 2, 2, 2);
            this.itemVat.Size = new System.Drawing.Size(199, 30);
            this.itemVat.Text = "НДС";
            this.itemVat.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.itemVat.TextSize = new System.Drawing.Size(32, 19);
            this.itemVat.TextToControlDistance = 5;
            // 
            // itemPieceCount
            // 
            this.itemPieceCount.Control = this.pieceCountTextEdit;
            this.itemPieceCount.Location = new System.Drawing.Point(371, 246);
            this.itemPieceCount.Name = "itemPieceCount";
            this.itemPieceCount.Padding = new DevExpress.XtraLayout.Utils.Padding(15, 2, 2, 2);
            this.itemPieceCount.Size = new System.Drawing.Size(136, 30);
            this.itemPieceCount.Text = "В упак.";
            this.itemPieceCount.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.itemPieceCount.TextSize = new System.Drawing.Size(64, 19);
            this.itemPieceCount.TextToControlDistance = 5;
            this.itemPieceCount.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // itemPrice
            // 
            this.itemPrice.Control = this.priceTextEdit;
            this.itemPrice.Location = new System.Drawing.Point(0, 216);
            this.itemPrice.Name = "itemPrice";
            this.itemPrice.Size = new System.Drawing.Size(308, 30);
            this.itemPrice.Text = "Цена";
            this.itemPrice.TextSize = new System.Drawing.Size(113, 19);
            // 
            // itemPiecePrice
            // 
            this.itemPiecePrice.Control = this.piecePriceTextEdit;
            this.itemPiecePrice.Location = new System.Drawing.Point(0, 246);
            this.itemPiecePrice.Name = "itemPiecePrice";
            this.itemPiecePrice.Size = new System.Drawing.Size(276, 30);
            this.itemPiecePrice.Text = "Цена за шт.";
            this.itemPiecePrice.TextSize = new System.Drawing.Size(113, 19);
            // 
            // topSeparator
            // 
            this.topSeparator.AllowHotTrack = false;
            this.topSeparator.Location = new System.Drawing.Point(0, 65);
            this.topSeparator.Name = "topSeparator";
            this.topSeparator.Size = new System.Drawing.Size(507, 1);
            // 
            // sbor
            // 
            this.sbor.ContentHorzAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.sbor.ContentVertAlignment = DevExpress.Utils.VertAlignment.Center;
            this.sbor.Control = this.prescriptionLabel;
            this.sbor.Location = new System.Drawing.Point(0, 481);
            this.sbor.Name = "sbor";
            this.sbor.Size = new System.Drawing.Size(507, 23);
            this.sbor.TextSize = new System.Drawing.Size(0, 0);
            this.sbor.TextVisible = false;
            // 
            // itemLabeled
            // 
            this.itemLabeled.ContentHorzAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.itemLabeled.ContentVertAlignment = DevExpress.Utils.VertAlignment.Center;
            this.itemLabeled.Control = this.labeledCheckEdit;
            this.itemLabeled.Location = new System.Drawing.Point(293, 156);
            this.itemLabeled.Name = "itemLabeled";
            this.itemLabeled.Size = new System.Drawing.Size(214, 30);
            this.itemLabeled.Text = "Маркированный товар";
            this.itemLabeled.TextSize = new System.Drawing.Size(0, 0);
            this.itemLabeled.TextVisible = false;
            // 
            // itemnarko
            // 
            this.itemnarko.ContentHorzAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.itemnarko.ContentVertAlignment = DevExpress.Utils.VertAlignment.Center;
            this.itemnarko.Control = this.narcoticLabel;
            this.itemnarko.Location = new System.Drawing.Point(0, 458);
            this.itemnarko.Name = "itemnarko";
            this.itemnarko.Size = new System.Drawing.Size(507, 23);
            this.itemnarko.TextSize = new System.Drawing.Size(0, 0);
            this.itemnarko.TextVisible = false;
            // 
            // itemMinSale
            // 
            this.itemMinSale.ContentHorzAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.itemMinSale.ContentVertAlignment = DevExpress.Utils.VertAlignment.Center;
            this.itemMinSale.Control = this.minSaleLabel;
            this.itemMinSale.ControlAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.itemMinSale.CustomizationFormText = "Минимальная продажа";
            this.itemMinSale.Location = new System.Drawing.Point(0, 435);
            this.itemMinSale.Name = "itemMinSale";
            this.itemMinSale.Size = new System.Drawing.Size(507, 23);
            this.itemMinSale.Text = "Минимальная продажа";
            this.itemMinSale.TextSize = new System.Drawing.Size(0, 0);
            this.itemMinSale.TextVisible = false;
            // 
            // piecePriceEmptySpace
            // 
            this.piecePriceEmptySpace.AllowHotTrack = false;
            this.piecePriceEmptySpace.Location = new System.Drawing.Point(276, 246);
            this.piecePriceEmptySpace.Name = "piecePriceEmptySpace";
            this.piecePriceEmptySpace.Size = new System.Drawing.Size(95, 30);
            this.piecePriceEmptySpace.TextSize = new System.Drawing.Size(0, 0);
            // 
            // checkEditModeByUnit
            // 
            this.checkEditModeByUnit.Location = new System.Drawing.Point(178, 413);
            this.checkEditModeByUnit.Name = "checkEditModeByUnit";
            this.checkEditModeByUnit.Properties.Caption = "По умолчанию";
            this.checkEditModeByUnit.Size = new System.Drawing.Size(148, 23);
            this.checkEditModeByUnit.StyleController = this.dataLayoutControl;
            this.checkEditModeByUnit.TabIndex = 27;
            // 
            // cheboxblock
            // 
            this.cheboxblock.Control = this.checkEditModeByUnit;
            this.cheboxblock.Location = new System.Drawing.Point(159, 74);
            this.cheboxblock.Name = "cheboxblock";
            this.cheboxblock.Size = new System.Drawing.Size(152, 27);
            this.cheboxblock.TextSize = new System.Drawing.Size(0, 0);
            this.cheboxblock.TextVisible = false;
            // 
            // checkEditMode
            // 
            this.checkEditMode.Location = new System.Drawing.Point(330, 413);
            this.checkEditMode.Name = "checkEditMode";
            this.checkEditMode.Properties.Caption = "По умолчанию";
            this.checkEditMode.Size = new System.Drawing.Size(178, 23);
            this.checkEditMode.StyleController = this.dataLayoutControl;
            this.checkEditMode.TabIndex = 28;
            // 
            // gorizontal
            // 
            this.gorizontal.Control = this.checkEditMode;
            this.gorizontal.Location = new System.Drawing.Point(311, 74);
            this.gorizontal.Name = "gorizontal";
            this.gorizontal.Size = new System.Drawing.Size(182, 27);
            this.gorizontal.TextSize = new System.Drawing.Size(0, 0);
            this.gorizontal.TextVisible = false;
            // 
            // quantityBottomEmptySpace
            // 
            this.quantityBottomEmptySpace.AllowHotTrack = false;
            this.quantityBottomEmptySpace.Location = new System.Drawing.Point(0, 51);
            this.quantityBottomEmptySpace.Name = "quantityBottomEmptySpace";
            this.quantityBottomEmptySpace.Size = new System.Drawing.Size(159, 50);
            this.quantityBottomEmptySpace.TextSize = new System.Drawing.Size(0, 0);
            // 
            // quantityTopEmptySpace
            // 
            this.quantityTopEmptySpace.AllowHotTrack = false;
            this.quantityTopEmptySpace.Location = new System.Drawing.Point(0, 0);
            this.quantityTopEmptySpace.Name = "quantityTopEmptySpace";
            this.quantityTopEmptySpace.Size = new System.Drawing.Size(159, 28);
            this.quantityTopEmptySpace.TextSize = new System.Drawing.Size(0, 0);
            // 
            // AddToSaleDetailView
            // 
            this.AcceptButton = this.btnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 19F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(527, 642);
            this.Controls.Add(this.dataLayoutControl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.IconOptions.Icon = ((System.Drawing.Icon)(resources.GetObject("AddToSaleDetailView.IconOptions.Icon")));
            this.KeyPreview = true;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "AddToSaleDetailView";
            this.Text = "Добавить в продажу";
            this.Shown += new System.EventHandler(this.ModeByUnit_Shown);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.ModeByUnit_KeyUp);
            ((System.ComponentModel.ISupportInitialize)(this.dataLayoutControl)).EndInit();
            this.dataLayoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pieceCountTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.modelBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.addToSaleBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.manufacturerTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.unitTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.restTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.priceTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.seriesTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.expiryDateEdit.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.expiryDateEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.supplierTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.internationalNameTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.vatTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.packageCountEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.unitCountEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEditNarkotic.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.piecePriceTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.labeledCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutRoot)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mainGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.itemProductName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.itemManufacturer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.itemInternationalName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.quantityGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.quantityLabelItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.quantityEmptySpace)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.packageCountItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.itemExpiryDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.itemSeries)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.itemSupplier)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.restGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.itemUnit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.itemRest)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.itemOk)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.itemTotal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bottomEmptySpace)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonsSeparator)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.itemCancel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonsEmptySpace)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.itemVat)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.itemPieceCount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.itemPrice)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.itemPiecePrice)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.topSeparator)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sbor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.itemLabeled)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.itemnarko)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.itemMinSale)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.piecePriceEmptySpace)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditModeByUnit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cheboxblock)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditMode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gorizontal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.quantityBottomEmptySpace)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.quantityTopEmptySpace)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
