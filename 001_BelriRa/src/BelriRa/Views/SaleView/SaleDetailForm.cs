/*
 * Edits one sale in a DevExpress form bound to a SaleDetailViewModel, which either creates a new
 * sale or attaches an existing one by Id and owns its line items. Each change to the lines (adding
 * by batch, adding one unit, taking a whole batch, changing a quantity, deleting, adding one more
 * unit) is made through the view model. After the change, Load refreshes Items, focus moves to the
 * right row, and PubSub is told about the changed batch and the new item list. When
 * GetPrescription returns a prescription, each new line is checked with DMEDManager and removed
 * again if the check fails or is cancelled. Toolbar items and fiscal columns are set once at
 * construction from permissions and the fiscalization setting.
 */
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;
using LanvoLix.Models.Documents;
using BelriRa.MELDEVIOFiscalization;
using BelriRa.Views.DMED;
using BelriRa.Views.RecommendationView;
using BelriRa.Views.RestView;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using NordaRo.Helpers;

namespace BelriRa.Views.SaleView
{
    public partial class SaleDetailForm : BaseForm, IPaymentSupportForm
    {
        /// <summary>
        /// When true, FormClosing returns at once, so the save question is not asked.
        /// </summary>
        bool _isContinue = false;
        /// <summary>
        /// Created in each constructor with this form passed in; the grids bind to its Items, and
        /// every edit of the sale goes through it.
        /// </summary>
        SaleDetailViewModel _viewModel;
        bool _active = false;
        DMEDPrescriptionGetFromAPIDetailView _DMEDPrescriptionGetFromAPIDetailView;

        /// <summary>
        /// Designer-created controls: gridView1 shows the sale's lines, recommendationsGridView the
        /// recommended rests inside groupRecommendations, and the bar items are the toolbar that
        /// CheckAccessButton and CheckVisibilityOfFiscal switch on and off.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private BindingSource saleDetailViewModelBindingSource;
        private GridControl saleItemsGridControl;
        private BindingSource itemsBindingSource;
        private PanelControl panelControl1;
        private GridColumn gridColumn1;
        private GridColumn gridColumn2;
        private GridColumn gridColumn3;
        private GridColumn gridColumn4;
        private GridColumn gridColumn5;
        private GridColumn gridColumn6;
        private GridColumn gridColumn7;
        private GridColumn gridColumn8;
        private GridColumn gridColumn9;
        private GridColumn colSalePriceWithoutPromotionInfo;
        private BarManager barManager1;
        private BarDockControl barDockControlTop;
        private BarDockControl barDockControlBottom;
        private BarDockControl barDockControlLeft;
        private BarDockControl barDockControlRight;
        private Bar bar2;
        private LayoutControl layoutControl1;
        private LayoutControlGroup Root;
        private LayoutControlItem layoutControlItem1;
        private BindingSource bindingSource1;
        private GridColumn gridColumn10;
        private BarLargeButtonItem payment;
        private BarLargeButtonItem save;
        private BarLargeButtonItem addPromotion;
        private BarLargeButtonItem prescriptionInfo;
        private GridColumn colMELDEVIOState;
        public GridView gridView1;
        private PanelControl panelControl2;
        private LabelControl labelControl1;
        private LayoutControlItem layoutControlItem2;
        private LabelControl labelControl2;
        private BarButtonItem barButtonItem1;
        private BarButtonItem barButtonItem2;
        private BarLargeButtonItem printChequeAndSave;
        private BarLargeButtonItem skipTakePayment;
        private GridControl recommendationsGridControl;
        private GridView recommendationsGridView;
        private LayoutControlItem groupRecommendations;
        private SplitterItem splitterItem1;
        private CheckButton showRecomendation;
        private GridColumn gridColumn11;
        private GridColumn gridColumn12;
        private GridColumn gridColumn13;
        private GridColumn gridColumn14;
        private GridColumn gridColumn15;
        private GridColumn gridColumn16;
        private GridColumn gridColumn17;
        private GridColumn gridColumn18;
        private GridColumn gridColumn19;
        private GridColumn gridColumn20;
        private GridColumn gridColumn21;
        private GridColumn gridColumn22;
        private GridColumn gridColumn23;
        private GridColumn colTaxesAmount;
        private GridColumn gridColumn24;
        private BarLargeButtonItem showRecommendations;
        private BarLargeButtonItem barLargeButtonItem1;
        private BarLargeButtonItem refreshReccomendations;
        private BarLargeButtonItem addRecipe;
        private GridColumn colErrorLog;
        private GridColumn colPromotionPriceWithPromotion;
        private GridColumn gridColumn25;
        private BarLargeButtonItem barLargeButtonItem2;
        private GridColumn colPromotionApplies;
        private GridColumn colPromotionPriceWithoutPromotion;
        private GridColumn gridColumn26;
        private BarLargeButtonItem barLargeButtonItem3;
        private BarLinkContainerItem barLinkContainerItem1;
        private BarLargeButtonItem barLargeButtonItem4;
        private GridColumn colMELDEVIOCheckUrl;
        private RepositoryItemButtonEdit repositoryItemButtonEdit1;
        private GridColumn gridColumn27;
        private GridColumn gridColumn28;
        private GridControl gridControl2;
        private GridView gridView2;
        private GridColumn gridColumn29;
        private GridColumn gridColumn30;
        private GridColumn gridColumn31;
        private GridColumn gridColumn32;
        private GridColumn gridColumn33;
        private GridColumn gridColumn34;
        private GridColumn gridColumn35;
        private GridColumn gridColumn36;
        private GridColumn gridColumn37;
        private GridColumn gridColumn38;
        private GridColumn gridColumn39;
        private GridColumn gridColumn40;
        private GridColumn gridColumn41;
        private GridColumn gridColumn42;
        private GridColumn gridColumn43;
        private GridColumn gridColumn44;
        private GridColumn gridColumn45;
        private GridColumn gridColumn46;
        private GridColumn gridColumn47;
        private GridColumn gridColumn48;
        private GridColumn gridColumn49;
        private GridColumn gridColumn50;
        private GridColumn gridColumn51;
        private GridColumn gridColumn52;
        private GridColumn gridColumn53;
        private GridColumn gridColumn54;
        private GridColumn gridColumn55;
        private LayoutControlGroup layoutControlGroup1;
        private LayoutControlItem layoutControlItem3;
        private RadioGroup radioGroup1;
        private LayoutControlItem layoutControlItem4;
        private EmptySpaceItem emptySpaceItem1;
        private CheckEdit checkEdit1;
        private LayoutControlItem layoutControlItem5;
        private SimpleButton simpleButton1;
        private LayoutControlItem layoutControlItem6;
        private BindingSource bindingSource2;
        private GridColumn gridColumn56;
        private SimpleButton simpleButton2;
        private BarLargeButtonItem barLargeButtonItem5;
        private RepositoryItemCheckEdit repositoryItemCheckEdit1;

        /// <summary>
        /// Starts a new sale. The model is created, Items is filled, and the layout, fiscal
        /// columns, discount columns and permissions are applied before the client window receives
        /// the item list.
        /// </summary>
        public SaleDetailForm()
        {
            InitializeComponent();
            _viewModel = new SaleDetailViewModel(this);
            saleDetailViewModelBindingSource.DataSource = _viewModel;
            // The layout saver for gridView2 is created and not kept; it gets the view and a key
            // from GjBT6aGO3jj.
            new BelriRa.Helpers.GridControlLayoutSaver(gridView2, PAMPSLBLgyTTDNc4uTc.pNmpSKBMMaWj2IKBTh6.GjBT6aGO3jj(113668));
            // New must run before the next step, because the Tag assignment reads Model.Id.
            _viewModel.New();
            // The tab holds its sale's Id, as OpenNotClosedSales tags the tabs it opens, so the
            // journal's reload of the unfinished documents does not open this sale a second time.
            Tag = _viewModel.Model.Id.ToString();
            _viewModel.Load();
            LoadGridLayout();
            CheckVisibilityOfFiscal();
            ShowDiscountInfoIfExists();
            CheckAccessButton();
            // Recommendations start hidden, and their toggle button is hidden as well.
            RecommendationPanelVisibility(false);
            showRecomendation.Visible = false;
            PubSub.InvokeOnViewLoadSaleItems(_viewModel.Items);
        }

        /// <summary>
        /// Opens an existing sale by its Id: Attach takes the place of New, and Tag is not set
        /// here. The other setup steps are the same as in the parameterless constructor.
        /// </summary>
        public SaleDetailForm(Guid saleId)
        {
            InitializeComponent();
            _viewModel = new SaleDetailViewModel(this);
            saleDetailViewModelBindingSource.DataSource = _viewModel;
            new BelriRa.Helpers.GridControlLayoutSaver(gridView2, PAMPSLBLgyTTDNc4uTc.pNmpSKBMMaWj2IKBTh6.GjBT6aGO3jj(113668));
            _viewModel.Attach(saleId);
            _viewModel.Load();
            ShowDiscountInfoIfExists();
            LoadGridLayout();
            CheckVisibilityOfFiscal();
            CheckAccessButton();
            RecommendationPanelVisibility(false);
            showRecomendation.Visible = false;
            PubSub.InvokeOnViewLoadSaleItems(_viewModel.Items);
        }
        public void ShowDiscountInfoIfExists()
        {
            // If any line has at least one promotion id, the three promotion columns are shown and
            // the plain price column is hidden; otherwise it is the other way round. For example,
            // lines with 0 and 2 promotion ids give true. An empty sale gives false, so only the
            // plain price column shows.
            bool isVisible = _viewModel.Items.Any(p => p.PromotionIds.Length > 0);
            colPromotionApplies.Visible = isVisible;
            colPromotionPriceWithoutPromotion.Visible = isVisible;
            colPromotionPriceWithPromotion.Visible = isVisible;
            colSalePriceWithoutPromotionInfo.Visible = !isVisible;
        }
        public void LoadGridLayout()
        {
            // Same as the saver for gridView2, but for the lines grid and with its own key. Each
            // constructor calls this once.
            new BelriRa.Helpers.GridControlLayoutSaver(gridView1, PAMPSLBLgyTTDNc4uTc.pNmpSKBMMaWj2IKBTh6.GjBT6aGO3jj(113724));
        }

        /// <summary>
        /// Загрузка категории рекомендаций в выбранной позиции
        /// </summary>
        public void LoadRecommendation()
        {
            // With the panel hidden, as both constructors leave it, this call does nothing, so
            // adding lines does not reload recommendations.
            if (groupRecommendations.Visible)
            {
                _viewModel.RefreshRecommends();
            }
        }

        /// <summary>
        /// Показать/скрыть рекомендации
        /// </summary>
        public void RecommendationPanelVisibility(bool visibility)
        {
            // Controls the layout item's Visibility, which LoadRecommendation reads through
            // Visible.
            if (visibility)
            {
                groupRecommendations.Visibility = LayoutVisibility.Always;
            }
            else
                groupRecommendations.Visibility = LayoutVisibility.Never;
        }
        void CheckAccessButton()
        {
            // Each toolbar item is switched by UserPermisionManager.HasAccess with a key from
            // GjBT6aGO3jj. Only skipTakePayment is hidden when access is missing; the others stay
            // visible but are disabled.
            if (UserPermisionManager.HasAccess(PAMPSLBLgyTTDNc4uTc.pNmpSKBMMaWj2IKBTh6.GjBT6aGO3jj(113760)))
            {
                skipTakePayment.Visibility = BarItemVisibility.Always;
            }
            else
                skipTakePayment.Visibility = BarItemVisibility.Never;

            refreshReccomendations.Enabled = UserPermisionManager.HasAccess(PAMPSLBLgyTTDNc4uTc.pNmpSKBMMaWj2IKBTh6.GjBT6aGO3jj(113778));
            barLinkContainerItem1.Enabled = UserPermisionManager.HasAccess(PAMPSLBLgyTTDNc4uTc.pNmpSKBMMaWj2IKBTh6.GjBT6aGO3jj(113800));
            addPromotion.Enabled = UserPermisionManager.HasAccess(PAMPSLBLgyTTDNc4uTc.pNmpSKBMMaWj2IKBTh6.GjBT6aGO3jj(113832));
            // Payment, save, prescription info, recipe, print-and-save and show-recommendations
            // all use the same key, so they are enabled or disabled together. The visibility of
            // printChequeAndSave is set separately, in CheckVisibilityOfFiscal.
            payment.Enabled = UserPermisionManager.HasAccess(PAMPSLBLgyTTDNc4uTc.pNmpSKBMMaWj2IKBTh6.GjBT6aGO3jj(113880));
            save.Enabled = UserPermisionManager.HasAccess(PAMPSLBLgyTTDNc4uTc.pNmpSKBMMaWj2IKBTh6.GjBT6aGO3jj(113880));
            prescriptionInfo.Enabled = UserPermisionManager.HasAccess(PAMPSLBLgyTTDNc4uTc.pNmpSKBMMaWj2IKBTh6.GjBT6aGO3jj(113880));
            addRecipe.Enabled = UserPermisionManager.HasAccess(PAMPSLBLgyTTDNc4uTc.pNmpSKBMMaWj2IKBTh6.GjBT6aGO3jj(113880));
            printChequeAndSave.Enabled = UserPermisionManager.HasAccess(PAMPSLBLgyTTDNc4uTc.pNmpSKBMMaWj2IKBTh6.GjBT6aGO3jj(113880));
            showRecommendations.Enabled = UserPermisionManager.HasAccess(PAMPSLBLgyTTDNc4uTc.pNmpSKBMMaWj2IKBTh6.GjBT6aGO3jj(113880));
        }
        private void CheckVisibilityOfFiscal()
        {
            // The tax column is hidden whatever the setting. The error log, state and check-URL
            // columns, and the print-and-save button, follow IsFiscalizationEnabled.
            FiscalizationManagerFactory fiscalizationManagerFactory = new FiscalizationManagerFactory();
            bool IsFiscalized = fiscalizationManagerFactory.IsFiscalizationEnabled;
            colTaxesAmount.Visible = false;
            colErrorLog.Visible = IsFiscalized;
            colMELDEVIOState.Visible = IsFiscalized;
            colMELDEVIOCheckUrl.Visible = IsFiscalized;
            printChequeAndSave.Visibility = IsFiscalized ? BarItemVisibility.Always : BarItemVisibility.Never;
        }

        public void AddItem(Guid batchId)
        {
            AddToSaleDetailView addToSaleDecommentailView = new AddToSaleDetailView("");
            // The callback's first argument is ignored: the line is added for this method's
            // batchId with the quantity and label the dialog sends, and the rest list is refreshed
            // right after.
            addToSaleDecommentailView.AddRequest = (saleId, quantity, productLabel) =>
            {
                _viewModel.AddItem(batchId, quantity, productLabel);
                PubSub.RefreshRest();
            };
            addToSaleDecommentailView.LoadInfo(batchId);
            var result = addToSaleDecommentailView.ShowDialog();
            // On cancel, Items is still reloaded so the grid matches the view model, but no focus
            // change or notifications follow.
            if (result != DialogResult.OK)
            {
                _viewModel.Load();
                return;
            }
            _viewModel.Load();
            if (_viewModel.Items.Count > 0)
            {
                // Focuses the last row, on the reading that the new line is appended at the end of
                // Items.
                itemsBindingSource.Position = _viewModel.Items.Count - 1;
            }
            addToSaleDecommentailView.Dispose();
            addToSaleDecommentailView = null;
            LoadRecommendation();

            PubSub.BatchChanged(batchId);
            PubSub.InvokeOnViewLoadSaleItems(_viewModel.Items);
        }
        public void UpdateClientWindow()
        {
            PubSub.InvokeOnViewLoadSaleItems(_viewModel.Items);
        }
       
        public void UpdateItem( SaleItemModel lineItem)
        {
            // A quantity can only be changed on lines without a product label, and only while no
            // prescription is attached; both cases throw with a message from GjBT6aGO3jj.
            if (!string.IsNullOrEmpty(lineItem.ProductLabel))
            {
                throw new Exception(PAMPSLBLgyTTDNc4uTc.pNmpSKBMMaWj2IKBTh6.GjBT6aGO3jj(113912));
            }
            if (GetPrescription() != null)
            {
                throw new Exception(PAMPSLBLgyTTDNc4uTc.pNmpSKBMMaWj2IKBTh6.GjBT6aGO3jj(114280));
            }
            AddToSaleDetailView addToSaleDecommentailView = new AddToSaleDetailView("");
            // The dialog opens with the line's batch and current quantity, and the third argument
            // set to true. The callback replaces the line's quantity by line Id and ignores the
            // batch and label the dialog sends back.
            addToSaleDecommentailView.LoadInfo(lineItem.BatchId, lineItem.Quantity,true);
            addToSaleDecommentailView.AddRequest = (batchId, quantity, productLabel) =>
            {
                _viewModel.UpdateItemQuantity(lineItem.Id, quantity);
            };
            var result = addToSaleDecommentailView.ShowDialog();
            if (result != DialogResult.OK)
            {
                addToSaleDecommentailView = null;
                _viewModel.Load();
                return;
            }
            // The callback is detached once the dialog has closed with OK.
            addToSaleDecommentailView.AddRequest = null;
            addToSaleDecommentailView = null;
            _viewModel.Load();

            PubSub.BatchChanged(lineItem.BatchId);
            PubSub.InvokeOnViewLoadSaleItems(_viewModel.Items);
        }
        public void AddOneQuantity(Guid batchId, String productLabel)
        {
            decimal quantity = 1;
            // Placeholder Id; it is replaced by the Id that AddItem returns, either directly or
            // inside the dialog callback.
            var saleItemId = Guid.NewGuid();
            var item = _viewModel.GetBatchRest(batchId);
            // One unit is added at once when there is no marking code or the batch's PieceCount is
            // 1. Otherwise the dialog asks how much to take for the marked product.
            if (string.IsNullOrEmpty(productLabel) || item.PieceCount == 1)
            {
                saleItemId =  _viewModel.AddItem(batchId,quantity, productLabel);
            }
            else
            {
                AddToSaleDetailView addToSaleDecommentailView = new AddToSaleDetailView(productLabel);
                addToSaleDecommentailView.AddRequest = (batchIdNew, quantityNew, productLabelNew) =>
                {
                    // The callback writes the dialog's batch, quantity and label back into the
                    // outer variables, so the prescription check and BatchChanged below use what
                    // the user chose.
                    saleItemId = _viewModel.AddItem(batchIdNew, quantityNew, productLabelNew);
                    batchId = batchIdNew;
                    quantity = quantityNew;
                    productLabel = productLabelNew;
                };
                addToSaleDecommentailView.LoadInfo(batchId);
                var result = addToSaleDecommentailView.ShowDialog();
                if (result != DialogResult.OK)
                {
                    _viewModel.Load();
                    return;
                }
            }
                
                // Runs before Load. If the check throws, the line has already been removed, and
                // the exception leaves this method before the reload and the notifications.
                AttachDMEDPrescription(batchId, saleItemId, productLabel, quantity);
          
            _viewModel.Load();
            if (_viewModel.Items.Count > 0)
            {
                itemsBindingSource.Position = _viewModel.Items.Count - 1;
            }
          
            PubSub.InvokeOnViewLoadSaleItems(_viewModel.Items);
            PubSub.BatchChanged(batchId);
        }

        /// <summary>
        /// The batch is taken whole: its remaining quantity is added as one line and that line's
        /// recorded quantity is sent for the prescription, with an empty marking code.
        /// </summary>
        public void AddItemAllQuantity(Guid batchId)
        {
            // AddProdut returns the new line's Id. GetSaleItem then reads the quantity that was
            // actually recorded for that line.
            var prodID = _viewModel.AddProdut(batchId);
            var record = _viewModel.GetSaleItem(prodID);
            AttachDMEDPrescription(batchId, prodID, "", record.Quantity);
            _viewModel.Load();
            if (_viewModel.Items.Count > 0)
            {
                itemsBindingSource.Position = _viewModel.Items.Count - 1;
            }
            LoadRecommendation();
            PubSub.BatchChanged(batchId);
            PubSub.InvokeOnViewLoadSaleItems(_viewModel.Items);
        }
        public void AttachDMEDPrescription(Guid batchId, Guid saleItemId, String productLabel, decimal quantity)
        {
            // Without a prescription, lines are kept as added and nothing is checked.
            var prescriptionResponse = GetPrescription();
            if (prescriptionResponse != null)
            {
                try
                {
                    var rest = _viewModel.GetBatchRest(batchId);
                    DMEDManager _dmedManager = new DMEDManager();
                    PrescriptionInfoModel _prescriptionInfoModel = new PrescriptionInfoModel();
                    // Quantity is in packs and drug_amount is in pieces. For example, 0.5 of a
                    // pack with PieceCount 10 gives 5, and price is 5 × PieceSalePrice. Math.Round
                    // uses banker's rounding here, so 2.5 becomes 2.
                    _prescriptionInfoModel.drug_amount = (int)Math.Round(quantity * rest.PieceCount, 0);
                    _prescriptionInfoModel.marking_code = productLabel;
                    // A prescription without an Id is sent as 0.
                    _prescriptionInfoModel.PrescriptionId = prescriptionResponse.Id ?? 0;
                    _prescriptionInfoModel.price = _prescriptionInfoModel.drug_amount * rest.PieceSalePrice; 
                    _prescriptionInfoModel.uzpharminfo_id = _viewModel.GetProductIdUzpharminfo(rest.ProductId);
                    // With neither a marking code nor an uzpharminfo id, a dialog runs the check
                    // through CheckIssueAction. With OK the prescription info is stored on the
                    // line; otherwise the line is removed.
                    if (string.IsNullOrEmpty(_prescriptionInfoModel.marking_code) && !_prescriptionInfoModel.uzpharminfo_id.HasValue)
                    {
                        DMEDPrescriptionGTINandMarkingDetailView markingDetailView = new DMEDPrescriptionGTINandMarkingDetailView();
                        markingDetailView.CheckIssueAction = () =>
                        {
                            MethodResult _result = _dmedManager.CheckIssue(_prescriptionInfoModel);
                            if (!_result.Success)
                            {
                                throw new Exception(_result.GetAllMessage());
                            }
                        };
                        var result = markingDetailView.ShowDialog();
                        if (result == System.Windows.Forms.DialogResult.OK)
                        {
                            _viewModel.AddPrescriptionInfo(saleItemId, _prescriptionInfoModel, prescriptionResponse);
                        }
                        else
                        {
                            _viewModel.RemoveItem(saleItemId);
                        }

                        markingDetailView.Dispose();
                        markingDetailView = null;
                    }
                    else
                    {
                        // When a code or an id is known, the check runs directly, and a failed
                        // result throws with all of its messages.
                        ShowLoadingPanel();
                        var _result = _dmedManager.CheckIssue(_prescriptionInfoModel);
                        if (!_result.Success)
                        {
                                throw new Exception(_result.GetAllMessage());
                        }
                        _viewModel.AddPrescriptionInfo(saleItemId, _prescriptionInfoModel, prescriptionResponse);
                    }

                }
                catch (Exception e)
                {
                    // Any failure in the steps above removes the just-added line, then rethrows so
                    // the caller's error handling shows the message.
                    _viewModel.RemoveItem(saleItemId);
                    throw e;
                }
            }
        }

        private void GindingGridView_RowClick()
        {
            try
            {
                // Rows in the recommendations grid are RestModel. With no focused row, nothing
                // happens.
                RestModel row = (RestModel)recommendationsGridView.GetFocusedRow();
                if (row == null)
                {
                    return;
                }
                // The row is only published. Adding it to the sale is left to whichever handler
                // listens to InvokeOnAddProducts, after which the client window and
                // recommendations are refreshed.
                PubSub.InvokeOnAddProducts(row);
                PubSub.InvokeOnViewLoadSaleItems(_viewModel.Items);
                LoadRecommendation();
            }
            catch (Exception exc)
            {
                exc.ShowError();
            }
        }

        private void SaleDetailView_FormClosing(object sender, FormClosingEventArgs e)
        {
            // No question is asked when continuing or when the MDI parent is closing. During
            // logout the form closes without saving.
            if (_isContinue || e.CloseReason == CloseReason.MdiFormClosing)
            {
                return;
            }
            if (!AppStateManager.LogOut)
            {
                try
                {
                    DialogResult result = Helpers.XtraMessageBoxHelper.ShowQuestion(PAMPSLBLgyTTDNc4uTc.pNmpSKBMMaWj2IKBTh6.GjBT6aGO3jj(108530), null);

                    // Yes saves through Update, refreshes rests and clears the client window. Any
                    // other answer, or an error while saving, keeps the form open.
                    if (result == DialogResult.Yes)
                    {
                        _viewModel.Update();
                        PubSub.RefreshRest();
                        PubSub.InvokeOnViewLoadSaleItems(new List<SaleItemModel>());
                    }
                    else
                    {
                        e.Cancel = true;
                    }
                }
                catch (Exception ex)
                {
                    e.Cancel = true;
                    ex.ShowError();
                }
            }
        }
        private void saledGridView_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Delete key removes the focused line; errors are shown rather than thrown.
            if (e.KeyCode == Keys.Delete)
            {
                try
                {
                    DeleteSaleItem();
                }
                catch (Exception exc)
                {
                    exc.ShowError();
                }
            }
        }
        internal void DeleteSaleItem()
        {
            // The focused handle is read before the reload. If the removed line was the last one,
            // the new count equals that handle, so focus steps back. For example, with 3 lines and
            // the focus on handle 2, the count becomes 2 and focus moves to 1. With the focus on
            // handle 0, focus stays on 0, which is now the next line. Removing the only line sets
            // the focus to -1.
            int focusRow = gridView1.FocusedRowHandle;
            SaleItemModel lineItem = (SaleItemModel)gridView1.GetFocusedRow();
            if (lineItem == null)
            {
                return;
            }
            _viewModel.RemoveItem(lineItem.Id);
            _viewModel.Load();
            if (_viewModel.Items.Count == focusRow)
            {
                focusRow--;
            }
            gridView1.FocusedRowHandle = focusRow;
            PubSub.BatchChanged(lineItem.BatchId);
            PubSub.InvokeOnViewLoadSaleItems(_viewModel.Items);
        }

        /// <summary>
        /// F6 of the main window: one more unit of the focused line's batch.
        /// </summary>
        internal void PlusProductQuantityInSaleDetail()
        {
            var lineItem = (SaleItemModel)gridView1.GetFocusedRow();
            if (lineItem == null)
            {
                return;
            }
            // The extra unit is added by batch Id, not by line Id.
            _viewModel.AddItemQuantity(lineItem.BatchId);
            _viewModel.Load();
            PubSub.BatchChanged(lineItem.BatchId);
            PubSub.InvokeOnViewLoadSaleItems(_viewModel.Items);
        }

        private void prescriptionInfo_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            try
            {
                // Opens ReommendationView modally for this sale's Id and disposes it after it
                // closes; errors are shown, not rethrown.
                ReommendationView _prescriptionInfo = new ReommendationView(_viewModel.Model.Id);
                _prescriptionInfo.ShowDialog();
                _prescriptionInfo.Dispose();
            }
            catch (Exception ex)
            {
                ex.ShowError();
            }
        }

        private void gridView1_RowStyle(object sender, RowStyleEventArgs e)
        {
        }
    }


}
