/*
 * Shows stock rows from a RestViewViewModel in a read-only DevExpress grid and lets the cashier
 * search, filter and pick rows; a picked row leaves this control only as a PubSub event. The
 * constructor builds the controls, creates the view model with this view, binds it, and applies
 * saved settings from AppConfigManager. Toolbar check items write their state back to
 * AppConfigManager and save it. Search runs in one of two modes taken from the view model's
 * settings: the SearchControl filters the grid itself, or a Timer polls the search text and hands
 * changes to the view model. Scanned codes enter through QRCode and PredicateQRCode, which send a
 * single match, filter the grid for several, or show a message for none.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraLayout;
using BelriRa.Views.ProductAnalogAndReplacementView;
using BelriRa.Views.ProductOrderView;
using BelriRa.Views.QuickProduct;
using Timer = System.Windows.Forms.Timer;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using System.Drawing;
using BelriRa.MELDEVIOFiscalization;
using Sentry;
using NordaRo.Helpers;

namespace BelriRa.Views.RestView
{
    /// <summary>
    /// Stock panel of the till: a grid of stock rows bound to RestViewViewModel.Items, a search box, a toolbar
    /// and an optional analog panel. Rows reach the sale or order only through PubSub events, never
    /// by direct calls.
    /// </summary>
    public class RestView : UserControl
    {
        /// <summary>
        /// Polls the search box in the non-classic search mode. It is created in the constructor
        /// before SetupSearchSettings runs, because that method stops it, sets its interval and
        /// starts it.
        /// </summary>
        private readonly Timer searchTimer;
        /// <summary>
        /// Last text the timer handed to the view model. A tick whose text equals this value does
        /// nothing, so each change in the box reaches HandleSearchText once rather than on every
        /// tick.
        /// </summary>
        private string _searchCriteria = string.Empty;
        /// <summary>
        /// Holds Items, which the grid shows, and the search settings in Model. It is built with
        /// this view, so it can call back into the control.
        /// </summary>
        private RestViewViewModel _restVM;

        private IContainer components;
        private GridControl restGridControl;
        private LayoutControl restLayoutControl;
        private LayoutControlGroup layoutControlGroupRoot;
        private LayoutControlItem restGridLayoutControlItem;
        private LayoutControlItem searchLayoutControlItem;
        private BindingSource restSourceBindingSource;
        private BindingSource itemsBindingSource;
        private GridColumn pointDisplayGridColumn;
        private GridColumn gridColumn2;
        private GridColumn gridColumn3;
        private GridColumn gridColumn4;
        private GridColumn gridColumn5;
        private GridColumn shelfLifeGridColumn;
        private GridColumn gridColumn7;
        private GridColumn barcodeGridColumn;
        private GridColumn gridColumn9;
        private GridColumn gridColumn10;
        private GridColumn gridColumn11;
        private GridColumn atcGridColumn;
        private GridColumn gridColumn13;
        private AnalogAndReplacementOnRestView analogAndReplacementOnRestView1;
        private LayoutControlItem productAnalogAndReplacementLayoutControlItem;
        private StandaloneBarDockControl standaloneBarDockControl1;
        private BarManager restBarManager;
        private Bar toolsBar;
        private BarButtonItem restDetailBarButtonItem;
        private BarButtonItem refreshBarButtonItem;
        private BarButtonItem productOrderBarButtonItem;
        private BarButtonItem historyBarButtonItem;
        private BarButtonItem analogBarButtonItem;
        private BarDockControl barDockControlTop;
        private BarDockControl barDockControlBottom;
        private BarDockControl barDockControlLeft;
        private BarDockControl barDockControlRight;
        private LayoutControlItem toolbarLayoutControlItem;
        private RepositoryItemToggleSwitch repositoryItemToggleSwitch1;
        private BarCheckItem xtraShowAnalogBarCheckItem;
        private BarToggleSwitchItem autoAddSaleBarToggleswitchItem;
        private BarButtonItem quickProductBarButtonItem;
        private BarButtonItem addToSaleBarButtonItem;
        private SplitterItem splitterItem1;
        private GridColumn gridColumn14;
        private BarButtonItem addForOrderBarButtonItem;
        private GridColumn gridColumn15;
        /// <summary>
        /// Public, so code outside this control can reach the grid view directly.
        /// </summary>
        public GridView restGridView;
        public SearchControl searchRestControl;
        private PopupMenu restPopupMenu;
        private BarButtonItem recaptureRetailPricingLabelBarButtonItem;
        private GridColumn priceSalesGridColumn;
        private GridColumn gridColumn17;
        private BarButtonItem recaptureBarButtonItem;
        private GridColumn gridColumn18;
        private GridColumn gridColumn19;
        private GridColumn gridColumn20;
        private GridColumn gridColumn21;
        private GridColumn gridColumn22;
        private GridColumn priceSalesLWGridColumn;
        private GridColumn gridColumn24;
        /// <summary>
        /// The constructor sets this column to filter on raw values and stops the user from hiding
        /// it. AtcCodeGridColumn gets the same hiding rule.
        /// </summary>
        private GridColumn BatchIdGridColumn;
        private GridColumn AtcCodeGridColumn;
        private GridColumn gridColumn27;
        private GridColumn gridColumn28;
        private GridColumn gridColumn29;
        private BarButtonItem openSiteBarButtonItem;
        private CheckEdit checkFocusOnControls;
        private LayoutControlItem checkFocusLayoutControlItem;
        private SimpleSeparator simpleSeparator1;
        private GridColumn gridColumn30;
        private BarCheckItem autoRefreshRestBarCheckItem;
        private GridColumn gridColumn31;
        private GridColumn gridColumn32;
        private GridColumn gridColumn33;
        private GridColumn gridColumn34;
        private BarButtonItem barButtonItem1;
        private BindingSource restItemsBindingSource;
        private GridColumn gridColumn35;
        private ComboBoxEdit languageComboBox;
        private LayoutControlItem languageLayoutControlItem;
        private GridColumn gridColumn36;
        private BarButtonItem searchProductOnlineBarButtonItem;
        private GridColumn gridColumn37;
        private GridColumn gridColumn38;
        private BarCheckItem notMarkedFilterBarCheckItem;
        private BarSubItem markFilterBarSubItem;
        private BarCheckItem markedFilterBarCheckItem;
        private GridColumn gridColumn39;
        private BarSubItem markingInputModeBarSubItem;
        private BarButtonItem barButtonItem2;
        private BarButtonItem barButtonItem3;
        private BarButtonItem barButtonItem4;
        private BarCheckItem dnotShowBarCheckItem;
        private BarCheckItem alwaysShowBarCheckItem;
        private BarCheckItem showIfMarkBarCheckItem;
        private BarToggleSwitchItem barToggleSwitchItem1;
        private BarButtonItem barButtonItem5;
        private GridColumn gridColumn40;
        private GridColumn gridColumn41;
        private RepositoryItemTextEdit repositoryItemTextEdit1;
        private SimpleButton editSearchSettingsButton;
        private LayoutControlItem editSearchSettingsLayoutControlItem;

        /// <summary>
        /// The order here matters. InitializeComponent must run first because every later line uses
        /// its controls. searchTimer and _restVM must exist before SetupSearchSettings, which uses
        /// both.
        /// </summary>
        public RestView()
        {
            InitializeComponent();
            searchTimer = new Timer();
            _restVM = new RestViewViewModel(this);
            // The designer binds to the RestViewViewModel type. The live instance is attached here, after it
            // has been created with this view.
            restSourceBindingSource.DataSource = _restVM;
            AnalogPanelVisibility(AppConfigManager.Model.ShowAnalogPanel);
            // Setting Checked raises CheckedChanged, which is already wired to
            // xtraShowAnalogBarCheckItem_ItemClick. That handler writes the same value back to the
            // config and saves it.
            xtraShowAnalogBarCheckItem.Checked = AppConfigManager.Model.ShowAnalogPanel;
            autoAddSaleBarToggleswitchItem.Checked = AppConfigManager.Model.AutoAddToSale;
            var exportShortcut = new Export_button_shortcut(restGridView, "38984");

            // Filters on this column compare the underlying values rather than their display text.
            BatchIdGridColumn.FilterMode = ColumnFilterMode.Value;

            BatchIdGridColumn.OptionsColumn.AllowShowHide = false;
            AtcCodeGridColumn.OptionsColumn.AllowShowHide = false;

            // These two PubSub links are made once here and never removed. OnViewLoadBarcode is
            // handled differently: SubscribePubSub adds it and UnSubscribePubSub removes it.
            PubSub.SearchRestHistoryChanged(AddToSearchCriteria);
            PubSub.OnChooseProducts += TabPressed;

            autoRefreshRestBarCheckItem.Checked = AppConfigManager.Model.AutoRefreshRest;
            // The handler is attached only after Checked has been loaded from the config. Loading
            // the value therefore neither saves the config again nor calls HubNotifier.
            autoRefreshRestBarCheckItem.CheckedChanged += autoRefreshRestBarCheckItem_CheckedChanged;
            InitInputeLanguages();
            SetMarkingInputMode();
            SetupSearchSettings();

            if (analogAndReplacementOnRestView1.AnalogSetting.PreventClosing ?? false)
            {
                xtraShowAnalogBarCheckItem.Checked = true;
                xtraShowAnalogBarCheckItem.Enabled = false;
            }
        }

        /// <summary>
        /// Runs from the constructor and again after the settings form closes with OK. It stops the
        /// timer, clears both the box and the view model's search, and reloads the settings before
        /// choosing a mode. This means a mode switch never starts with old text.
        /// </summary>
        public void SetupSearchSettings()
        {
            searchTimer.Stop();
            searchRestControl.Text = string.Empty;
            _restVM.HandleSearchText(string.Empty);
            _restVM.LoadRestSearchSettings();

            if (_restVM.Model.IsClassicSearch)
            {
                // Classic mode: the SearchControl filters the grid itself, and the timer stays
                // stopped.
                searchRestControl.Client = restGridControl;
            }
            else
            {
                // Timer mode: the control is detached from the grid, so typing only changes its
                // text, and the tick below decides when the view model searches.
                searchRestControl.Client = null;

                // ResponseTime is in milliseconds, as Timer.Interval expects. WinForms rejects
                // values below 1 with ArgumentOutOfRangeException.
                searchTimer.Interval = _restVM.Model.ResponseTime;
                searchTimer.Tick += (a, b) =>
                {
                    // Worked case: the cashier types "as" and then "asp". The first tick after
                    // "asp" sees it differs from "as", stores it and searches. Later ticks see the
                    // same text and return.
                    if (_searchCriteria == searchRestControl.Text)
                        return;

                    _searchCriteria = searchRestControl.Text;
                    _restVM.HandleSearchText(_searchCriteria);
                };
                searchTimer.Start();
            }
        }

        /// <summary>
        /// Checks the radio item that matches the saved marking mode. The three items share
        /// GroupIndex 1, so checking one unchecks the others. Each check raises that item's
        /// CheckedChanged handler, which saves the same mode again. A mode outside the three leaves
        /// the designer default, "Do not show", checked.
        /// </summary>
        public void SetMarkingInputMode()
        {
            var markingInputMode = AppConfigManager.Model.MarkingInputMode;
            if (markingInputMode == MarkingInputMode.AlwaysShow)
            {
                alwaysShowBarCheckItem.Checked = true;
            }
            if (markingInputMode == MarkingInputMode.DoNotShow)
            {
                dnotShowBarCheckItem.Checked = true;
            }
            if (markingInputMode == MarkingInputMode.ShowIfMarked)
            {
                showIfMarkBarCheckItem.Checked = true;
            }

            var mgr = new FiscalizationManagerFactory();

            // The marking sub-menu is shown only when FiscalizationManagerFactory reports
            // fiscalization as enabled. The saved mode is still applied to the hidden items.
            if (mgr.IsFiscalizationEnabled)
                markingInputModeBarSubItem.Visibility = BarItemVisibility.Always;
            else
                markingInputModeBarSubItem.Visibility = BarItemVisibility.Never;
        }

        /// <summary>
        /// Each installed input language is listed under a key made from the first three letters of
        /// its native name in upper case; for example "English (United States)" becomes "ENG".
        /// SetInputLanguage and ChangeInputLanguage build the same key, so all three must stay in
        /// step. Two languages whose names share the first three letters give duplicate items.
        /// </summary>
        public void InitInputeLanguages()
        {
            foreach (var language in InputLanguage.InstalledInputLanguages.Cast<InputLanguage>().ToList())
            {
                languageComboBox.Properties.Items.Add(language.Culture.NativeName.Substring(0, 3).ToUpper());
            }

            SetInputLanguage(InputLanguage.CurrentInputLanguage);
        }

        public void SetInputLanguage(InputLanguage lang)
        {
            // When this changes the selection, SelectedIndexChanged runs ChangeInputLanguage,
            // which applies the matching language again.
            languageComboBox.SelectedItem = lang.Culture.NativeName.Substring(0, 3).ToUpper();
        }

        /// <summary>
        /// Looks up the installed language whose key equals the combo text. With duplicate keys the
        /// first installed match wins. With no match the current input language is left alone.
        /// </summary>
        private void ChangeInputLanguage(object sender, EventArgs e)
        {
            var prefLang = InputLanguage.InstalledInputLanguages.Cast<InputLanguage>().ToList()
                .FirstOrDefault(x => x.Culture.NativeName.Substring(0, 3).ToUpper() == languageComboBox.Text);
            if (prefLang != null)
            {
                InputLanguage.CurrentInputLanguage = prefLang;
            }
        }


        /// <summary>
        /// Reruns the search with the box's current text when OnChooseProducts fires. It does
        /// nothing while either mark filter is checked, so a filtered list is not replaced by a
        /// plain search.
        /// </summary>
        private void TabPressed()
        {
            if (notMarkedFilterBarCheckItem.Checked || markedFilterBarCheckItem.Checked)
                return;

            _restVM.HandleSearchText(searchRestControl.Text);
        }

        /// <summary>
        /// The focused row handle is saved before the view model changes the query and restored
        /// afterwards. A handle is a position, so after the list changes it may point at a
        /// different product.
        /// </summary>
        private void AddToSearchCriteria(Guid productId)
        {
            var focusedrow = restGridView.FocusedRowHandle;

            _restVM.AddProductToQueryById(productId);

            restGridView.FocusedRowHandle = focusedrow;
        }

        /// <summary>
        /// Pair this with UnSubscribePubSub. C# events keep duplicates, so a second call without an
        /// unsubscribe makes ProductNameGeted run twice for each barcode.
        /// </summary>
        public void SubscribePubSub()
        {
            analogAndReplacementOnRestView1.SubscribePubSub();
            PubSub.OnViewLoadBarcode += ProductNameGeted;
        }

        /// <summary>
        /// Only the box text is set. In classic mode the SearchControl filters from it, and in
        /// timer mode the next tick passes it to the view model.
        /// </summary>
        private void ProductNameGeted(string name)
        {
            searchRestControl.Text = name;
        }

        public void UnSubscribePubSub()
        {
            analogAndReplacementOnRestView1.UnSubscribePubSub();
            PubSub.OnViewLoadBarcode -= ProductNameGeted;
        }

        
        /// <summary>
        /// Reached from the refresh button (F5) and from both mark filter items. The data is
        /// reloaded first and the filters are applied after it. If both filters are checked,
        /// SearchNotMarked and SearchMarked both run, in that order.
        /// </summary>
        public void LoadRest()
        {
            _restVM.LoadRestData();

            if (notMarkedFilterBarCheckItem.Checked)
            {
                _restVM.SearchNotMarked();
            }
            if (markedFilterBarCheckItem.Checked)
            {
                _restVM.SearchMarked();
            }
        }

        private void searchRestControl_KeyDown(object sender, KeyEventArgs e)
        {
            // The Down key clears the search control's drop-down items and moves the focus into
            // the grid, so arrow keys continue in the rows.
            if (e.KeyCode == Keys.Down)
            {
                searchRestControl.Properties.Items.Clear();
                restGridControl.Focus();
            }

            if (e.KeyCode == Keys.Return)
            {
                // In timer mode, Return searches at once instead of waiting for a tick.
                // _searchCriteria is not updated here, so the next tick sees new text and sends
                // the same search again.
                if (!_restVM.Model.IsClassicSearch)
                {
                    _restVM.HandleSearchText(searchRestControl.Text);
                }
            }
        }

        private void restGridView_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                var eventargs = (e as DevExpress.Utils.DXMouseEventArgs);
                // The hit test stops a double click on a header, footer or empty area from adding
                // the focused row. Any exception goes to Sentry and is not shown.
                GridHitInfo hitInfo = (sender as DevExpress.XtraGrid.Views.Grid.GridView).CalcHitInfo(eventargs.Location);
                if ((!hitInfo.InRow && !hitInfo.InRowCell))
                    return;

                AddSaleItem();
            }
            catch (Exception ex)
            {
                
                SentrySdk.CaptureException(ex);
            }
        }

        /// <summary>
        /// Shared by the double click, the Enter key and the single-row auto add. A null focused
        /// row means nothing is focused, so nothing is sent. After sending, incremental search is
        /// stopped and the search filter is cleared, so the next lookup starts from the full list.
        /// </summary>
        private void AddSaleItem()
        {
            var row = (RestModel)restGridView.GetFocusedRow();
            if(row == null)
                return;
            
            PubSub.InvokeOnAddProducts(row);

            restGridView.StopIncrementalSearch();
            searchRestControl.ClearFilter();
        }

        private void restGridView_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                // After arrow or page keys the focused row may differ, so the analog panel is
                // updated on key release.
                ShowAnalog();
            }
            catch (Exception ex)
            {
                SentrySdk.CaptureException(ex);
            }
        }

        private void restGridView_KeyDown(object sender, KeyEventArgs e)
        {
            // While input comes from a barcode device, every key is swallowed. Scanner keystrokes
            // then neither move through nor add rows.
            if (AppConfigManager.InputFromBarcodeDevice)
            {
                e.Handled = true;
                return;
            }

            // Enter and numpad plus both add the focused row.
            if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Add)
            {
                try
                {
                    AddSaleItem();
                }
                catch (Exception ex)
                {
                    SentrySdk.CaptureException(ex);
                }
            }
        }

        private void restGridView_RowCountChanged(object sender, EventArgs e)
        {
            try
            {
                // Auto add: when a search leaves exactly one row, the toggle is on, and input is
                // not from the scanner, that row is sent. Worked case: the list narrows from 5
                // rows to 1, and the row is added. The check runs on every count change, so each
                // later change that lands on 1 adds again.
                if(restGridView.RowCount == 1 && autoAddSaleBarToggleswitchItem.Checked && !AppConfigManager.InputFromBarcodeDevice)
                {
                    AddSaleItem();
                }

                ShowAnalog(); 
            }
            catch(Exception ex)
            {
                SentrySdk.CaptureException(ex); 
            }
        }

        

        /// <summary>
        /// Sends the focused product to the analog panel only while its layout item is visible. A
        /// hidden panel receives no product changes.
        /// </summary>
        public void ShowAnalog()
        {
            var row = (RestModel)restGridView.GetFocusedRow();
            if(row == null)
                return;

            if (productAnalogAndReplacementLayoutControlItem.Visible)
                PubSub.InvokeOnOnChangeSetProducts(row.ProductId);
        }

        private void searchRestControl_QuerySearchParameters(object sender, DevExpress.Utils.SearchControlQueryParamsEventArgs e)
        {
            
        }

        private void RestDetailButton_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                OpenDetailView();
            }
            catch (Exception ex)
            {
                SentrySdk.CaptureException(ex); 
            }
        }

        /// <summary>
        /// Opens the batch dialog for the focused row. On OK, BatchChanged is published for every
        /// loaded batch of the same product, the edited one included; a product with three batches
        /// in Items gives three events. The dialog is disposed unless something throws first.
        /// </summary>
        private void OpenDetailView()
        {
            var row = (RestModel)restGridView.GetFocusedRow();
            if (row == null)
                return;

            var sf = new RestItemDetailView(row.BatchId);
            if (sf.ShowDialog() == DialogResult.OK)
            {
                var areGoodsIdsList = _restVM.Items.Where(w => w.ProductId == row.ProductId).Select(y => y.BatchId)
                    .ToList();
                foreach (var goodsId in areGoodsIdsList)
                {
                    PubSub.BatchChanged(goodsId);
                }
            }
            sf.Dispose(); 
            sf = null;
        }

        /// <summary>
        /// Asks the API for a token and, on success, opens the label page in the browser with the
        /// product id and token. On failure it throws with the server's message, which
        /// btnRecaptureRetailPricingLabelClick sends to Sentry. A null focused row does nothing.
        /// </summary>
        private void RecaptureRetailPricingLabel()
        {
            var row = (RestModel)restGridView.GetFocusedRow();
            if (row == null)
                return;

            var recapture = ApiClient.GetInstance().GET<Recapture>("api/recapture");
            if (recapture.isSuccess)
            {
                Process.Start(string.Format("https://portal.example/label?productId={0}&token={1}", row.ProductId, recapture.data));
                return;
            }

            throw new Exception(recapture.message);
        }

        /// <summary>
        /// Body of the recapture response. isSuccess chooses the path, message becomes the
        /// exception text, and data is put into the label address as the token.
        /// </summary>
        public class Recapture
        {
            public bool isSuccess { get; set; }
            public string message { get; set; }
            public string data { get; set; }
        }

        private void btnRecaptureClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                var row = (RestModel)restGridView.GetFocusedRow();
                if (row == null)
                    return;

                // Prints the label for the focused row's batch. Errors go to Sentry.
                Printing.ReceiptPrinter.PrintBatchLabel(row.BatchId);
            }
            catch (Exception ex)
            {
                SentrySdk.CaptureException(ex);
            }
        }


        private void HistoryButton_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                var stf = new ProductSearchHistoryForm();
                stf.ShowDialog();
                stf.Dispose();
            }
            catch (Exception ex)
            {
                SentrySdk.CaptureException(ex);
            }
        }

        private void ProductOrderItemButton_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                // Opens the order form with an empty text and a null second argument, so nothing
                // from the focused row is passed in.
                var f = new ProductOrderForm("", null);
                f.ShowDialog();
                f.Dispose();
            }
            catch (Exception ex)
            {
                SentrySdk.CaptureException(ex);
            }
        }

        private void BarButtonItem11_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                ShowAnalogForm();
            }
            catch (Exception ex)
            {
                SentrySdk.CaptureException(ex);
            }
        }

        public void ShowAnalogForm()
        {
            // The analog form starts from whatever is currently in the search box, even when the
            // box is empty.
            var f = new ProductAnalogAndReplacementForm(searchRestControl.Text);
            f.ShowDialog();
            f.Dispose();
        }

        private void xtraShowAnalogBarCheckItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                // Runs on CheckedChanged, including the programmatic sets in the constructor. It
                // saves the state and then shows or hides the panel.
                AppConfigManager.Model.ShowAnalogPanel = xtraShowAnalogBarCheckItem.Checked;
                AppConfigManager.Save();
                AnalogPanelVisibility(xtraShowAnalogBarCheckItem.Checked);
            }
            catch (Exception ex)
            {
                SentrySdk.CaptureException(ex);
            }
        }

        /// <summary>
        /// LayoutVisibility.Never takes the panel item out of the layout. ShowAnalog reads the
        /// item's Visible flag, which follows this setting.
        /// </summary>
        public void AnalogPanelVisibility(bool visibility)
        {
            if (visibility)
                productAnalogAndReplacementLayoutControlItem.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
            else
                productAnalogAndReplacementLayoutControlItem.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;

        }

        private void RestGridView_RowStyle(object sender, DevExpress.XtraGrid.Views.Grid.RowStyleEventArgs e)
        {
            GridView view = (GridView)sender;
            // Negative handles are rows with no data item behind them, so there is no RestModel to
            // read.
            if (e.RowHandle < 0)
            {
                return;
            }

            var row = ((RestModel)view.GetRow(e.RowHandle));

            // A row with a pending new referent retail price gets a horizontal black-to-orange
            // gradient with white text. HighPriority is set so this row appearance is applied with
            // precedence.
            if (row.NewReferentRetailSalePrice != null)
            {
                e.Appearance.BackColor = Color.Black;
                e.Appearance.BackColor2 = Color.Orange;
                e.Appearance.ForeColor = Color.White;
                e.Appearance.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Horizontal;
                e.HighPriority = true;
            }
        }

        private void OpenQuickProductList(object sender, ItemClickEventArgs e)
        {
            try
            {
                var f = new QuickProductListView();
                f.ShowDialog();
                f.Dispose();
            }
            catch (Exception ex)
            {
                SentrySdk.CaptureException(ex);
            }
        }

        private void AddToSaleButton_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                // Each selected row is sent through InvokeOnChangeQuantity in selection order. A
                // null row ends the loop, and later selected rows are not sent.
                foreach (var restRowIndex in restGridView.GetSelectedRows())
                {
                    var row = (RestModel)restGridView.GetRow(restRowIndex);

                    if(row == null)
                        return;

                    PubSub.InvokeOnChangeQuantity(row);
                }

            }
            catch (Exception ex)
            {
                SentrySdk.CaptureException(ex);
            }
        }

        private void restGridView_Click(object sender, EventArgs e)
        {
            try
            {
                // Any click, left or right, updates the analog panel for the focused row.
                ShowAnalog();

                if (((MouseEventArgs)e).Button != MouseButtons.Right)
                    return;
                var eventargs = (e as DevExpress.Utils.DXMouseEventArgs);
                GridHitInfo hitInfo = (sender as DevExpress.XtraGrid.Views.Grid.GridView).CalcHitInfo(eventargs.Location);

            }
            catch (Exception ex)
            {
                SentrySdk.CaptureException(ex);
            }
        }

        private void BtnAddForOrderClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                // Each selected row is sent through InvokeOnChangePrice with an empty second
                // argument. As in AddToSaleButton_ItemClick, a null row ends the loop.
                foreach (var restRowIndex in restGridView.GetSelectedRows())
                {
                    var row = (RestModel)restGridView.GetRow(restRowIndex);

                    if (row == null)
                        return;

                    PubSub.InvokeOnChangePrice(row, "");

                }
            }
            catch (Exception ex)
            {
                SentrySdk.CaptureException(ex);
            }
        }

        /// <summary>
        /// When the scanned text is a product label, its GTIN is used for the lookup; otherwise the
        /// whole text is the barcode. The full text is kept as the mark code either way. The three
        /// count branches do not overlap because rows is not changed between them.
        /// </summary>
        internal void QRCode(string text)
        {
            var barcode = "";
            var markCode = text;

            if (NordaRo.DataConfigurations.ProductLabelHelper.IsProductLabel(text))
                barcode = NordaRo.DataConfigurations.ProductLabelHelper.GetGtin(text);
            else
                barcode = text;

            var rows = _restVM.GetRestByBarcode(barcode);
            if (rows.Count == 1)
            {
                // Focus follows the match if the grid shows it under Barcode, or under Atc as a
                // fallback. A negative handle means neither column holds the value, and the focus
                // is left alone. The event below still uses rows[0] from the view model, not the
                // focused grid row.
                var inn = restGridView.LocateByValue("Barcode", barcode);
                if (inn < 0)
                    inn = restGridView.LocateByValue("Atc", barcode);
                if (inn > -1)
                {
                    restGridView.FocusedRowHandle = inn;
                }

                PubSub.InvokeOnChangePrice(rows[0], markCode);
            }

            if (rows.Count > 1)
            {
                // Several batches share the barcode: the grid is filtered to them and focused so
                // the cashier can pick one.
                searchRestControl.SetFilter(barcode);
                restGridView.Focus();
            }

            if (rows.Count == 0)
            {
                // No match: an error box names the scanned text, and the search filter is cleared.
                XtraMessageBox.Show($@"Товар {text} не был найден в остатке. Продолжить поиск", @"Уведомление ",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                searchRestControl.ClearFilter();
            }
        }

        /// <summary>
        /// Moves the focus back to the search box only while the focus check box is ticked.
        /// </summary>
        public void DetectFocusOnControls()
        {
            if (checkFocusOnControls.Checked)
                searchRestControl.Focus();
        }

        /// <summary>
        /// Same lookup as QRCode, but it sends the product through InvokeOnAddProducts with no mark
        /// code.
        /// </summary>
        internal void PredicateQRCode(string barcode)
        {

            var rows = _restVM.GetRestByBarcode(barcode);
            if (rows.Count == 1)
            {
                var inn = restGridView.LocateByValue("Barcode", barcode);
                if (inn < 0)
                    inn = restGridView.LocateByValue("Atc", barcode);
                if (inn > -1)
                {
                    restGridView.FocusedRowHandle = inn;
                }
                PubSub.InvokeOnAddProducts(rows[0]);
            }

            if (rows.Count > 1)
            {
                searchRestControl.SetFilter(barcode);
                restGridView.Focus();
            }

            if (rows.Count == 0)
            {
                XtraMessageBox.Show($@"Товар {barcode} не был найден в остатке. Продолжить поиск", @"Уведомление ",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                searchRestControl.ClearFilter();
            }
        }

        private void BtnAutoAddSale_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                // Saves the auto add toggle. This also runs when the constructor loads the value,
                // which saves the same value again.
                AppConfigManager.Model.AutoAddToSale = autoAddSaleBarToggleswitchItem.Checked;
                AppConfigManager.Save();
            }
            catch(Exception ex)
            {
                SentrySdk.CaptureException(ex);
            }
            
        }

        /// <summary>
        /// Wired to the grid control's KeyDown. Tab is always swallowed. Left is swallowed on the
        /// first visible column and Right on the last, so these keys do nothing at the grid's
        /// edges. Hidden columns have VisibleIndex -1, so Max still finds the last visible column.
        /// </summary>
        private void RestGridView_KeyDown1(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Tab)
            {
                e.Handled = true;
            }
            if (e.KeyCode == Keys.Left)
            {
                if (restGridView.FocusedColumn.VisibleIndex == 0)
                {
                    e.Handled = true;
                }

            }

            if (e.KeyCode == Keys.Right)
            {
                if (restGridView.Columns.Max(m => m.VisibleIndex) == restGridView.FocusedColumn.VisibleIndex)
                {
                    e.Handled = true;
                }
            }

        }

        private void btnRecaptureRetailPricingLabelClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                RecaptureRetailPricingLabel();
            }
            catch (Exception ex)
            {
                SentrySdk.CaptureException(ex);
            }
        }

        private void restPopupMenu_Popup(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Colours single cells by column. A non-empty PointDisplay sets only the second gradient
        /// colour of its own cell and turns the PriceSalesLW cell blue-violet. A sale price above a
        /// known referent price turns the PriceSales cell dark red with white text.
        /// </summary>
        private void restGridView_RowCellStyle(object sender, DevExpress.XtraGrid.Views.Grid.RowCellStyleEventArgs e)
        {
            var view = (GridView)sender;

            if (e.RowHandle < 0)
                return;

            var rowObj = (RestModel)view.GetRow(e.RowHandle);

            if (e.Column.FieldName == "PointDisplay")
            {
                if (!string.IsNullOrEmpty(rowObj.PointDisplay))
                    e.Appearance.BackColor2 = Color.BlueViolet;
            }

            if (e.Column.FieldName == "PriceSales")
            {
                if (rowObj.PriceSales > rowObj.ReferentPrice && rowObj.ReferentPrice != null)
                {
                    e.Appearance.BackColor = Color.DarkRed;
                    e.Appearance.ForeColor = Color.White;
                }

            }

            if (e.Column.FieldName == "PriceSalesLW")
            {
                if (!string.IsNullOrWhiteSpace(rowObj.PointDisplay))
                {
                    e.Appearance.BackColor = Color.BlueViolet;
                    e.Appearance.ForeColor = Color.White;
                }
            }

            // Shelf life is banded against today's date, and the first matching band wins. An
            // expiry today or earlier counts as expired and gets a dark fill with white text.
            // Under 1 month is pink, under 3 months orange, under 6 months amber, and under 8
            // months pale yellow. Eight months or more, or no date, leaves the cell unstyled.
            // Worked case: an expiry two months ahead fails the 1-month test and passes the
            // 3-month test, so it is orange.
            if (e.Column.FieldName == nameof(RestModel.ShelfLife))
            {
                var lastRestTime = rowObj.ShelfLife;
                var now = DateTime.Today;
                if (lastRestTime == null)
                    return;

                if (lastRestTime <= now)
                {
                    e.Appearance.BackColor = ColorTranslator.FromHtml("#76404F");
                    e.Appearance.ForeColor = Color.White;
                    return;
                }

                if (lastRestTime < now.AddMonths(1))
                {
                    e.Appearance.BackColor = Color.Pink;
                    return;
                }

                if (lastRestTime < now.AddMonths(3))
                {
                    e.Appearance.BackColor = Color.Orange;
                    return;
                }

                if (lastRestTime < now.AddMonths(6))
                {
                    e.Appearance.BackColor = ColorTranslator.FromHtml("#D4AA00");
                    return;
                }

                if (lastRestTime < now.AddMonths(8))
                {
                    e.Appearance.BackColor = ColorTranslator.FromHtml("#F0F0A0");
                    return;
                }
            }
        }

        /// <summary>
        /// Returns null when no data row is focused, so callers must check.
        /// </summary>
        internal RestModel CurrentRow()
        {
            return (RestModel)restGridView.GetFocusedRow();
        }

        private void openSiteButton_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                var domainCode = AppStateManager.QuameniaAPCode;
        
                // Opens the site landing page with the domain code and the machine name, with
                // spaces replaced by underscores; for example "TILL 2" becomes "TILL_2".
                Process.Start($"{AppStateManager.Domain}/Account/Landing?baseCode={domainCode}&kassaCode={Environment.MachineName.Replace(' ', '_')}");
            }
            catch (Exception ex)
            {
                SentrySdk.CaptureException(ex);
            }
        }

        /// <summary>
        /// Attached in the constructor rather than the designer. It saves the flag, and only when
        /// the flag is switched on it calls HubNotifier.Send with an empty name and null data.
        /// </summary>
        private void autoRefreshRestBarCheckItem_CheckedChanged(object sender, ItemClickEventArgs e)
        {
            AppConfigManager.Model.AutoRefreshRest = autoRefreshRestBarCheckItem.Checked;
            AppConfigManager.Save();
            if (autoRefreshRestBarCheckItem.Checked)
                HubNotifier.Send("", null);
        }

        private void searchProductOnlineButton_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                SearchProductOnline();
            }
            catch (Exception ex)
            {
                SentrySdk.CaptureException(ex);
            }
        }

        private void SearchProductOnline()
        {
            var row = (RestModel)restGridView.GetFocusedRow();
            if (row == null)
                return;

            // The product name is URL-escaped before it is put into the query, and a null name
            // gives an empty query.
            Process.Start("https://search.example/?q=" + Uri.EscapeDataString(row.ProductName ?? string.Empty));
        }

        private void BtnRefresh_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                LoadRest();
            }
            catch (Exception ex)
            {
                SentrySdk.CaptureException(ex);
            }
        }

        /// <summary>
        /// Wired to the "Not marked" filter's CheckedChanged. It reloads in the same way as the
        /// Marked filter and the refresh button, so LoadRest applies whichever filters are now
        /// checked.
        /// </summary>
        private void btnRefreshBarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                LoadRest();
            }
            catch (Exception ex)
            {
                SentrySdk.CaptureException(ex);
            }
        }

        private void markedFilterBarCheckItem_CheckedChanged(object sender, ItemClickEventArgs e)
        {
            try
            {
                LoadRest();
            }
            catch (Exception ex)
            {
                SentrySdk.CaptureException(ex);
            }
        }

        private void NotShowMarkingInputMode_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Radio items raise CheckedChanged both when they are checked and when they are
            // unchecked. This guard, and the same guard in the two handlers below, lets only the
            // newly checked item save the mode.
            if (!dnotShowBarCheckItem.Checked)
                return;
            AppConfigManager.Model.MarkingInputMode = MarkingInputMode.DoNotShow;
            AppConfigManager.Save();
        }

        private void SowMarkingInputMode_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (!alwaysShowBarCheckItem.Checked)
                return;
            AppConfigManager.Model.MarkingInputMode = MarkingInputMode.AlwaysShow;
            AppConfigManager.Save();
        }

        private void HideMarkingInputMode_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (!showIfMarkBarCheckItem.Checked)
                return;
            AppConfigManager.Model.MarkingInputMode = MarkingInputMode.ShowIfMarked;
            AppConfigManager.Save();
        }

        /// <summary>
        /// The grid is read-only, so this editor only changes how PointDisplay cells are drawn.
        /// Rows with a non-empty PointDisplay use repositoryItemTextEdit1, which shows an image at
        /// the far side of the cell.
        /// </summary>
        private void restGridView_CustomRowCellEdit(object sender, DevExpress.XtraGrid.Views.Grid.CustomRowCellEditEventArgs e)
        {
            var view = sender as DevExpress.XtraGrid.Views.Grid.GridView;
            if (e.RowHandle < 0)
                return;

            if (e.Column.FieldName == "PointDisplay")
            {
                var row = view.GetRow(e.RowHandle) as RestModel;
                if (row == null)
                    return;
                if (!string.IsNullOrEmpty(row.PointDisplay))
                    e.RepositoryItem = repositoryItemTextEdit1;
            }
        }

        private void editSearchSettingsButton_Click(object sender, EventArgs e)
        {
            var editSearchSettingsForm = new RestSearchSettingsForm();
            // The settings are reapplied only when the form returns OK. A cancel leaves the
            // current search mode and the running timer as they are.
            if (editSearchSettingsForm.ShowDialog() == DialogResult.OK)
                SetupSearchSettings();
        }

        protected override void Dispose(bool disposing)
        {
            // The components container disposes what was created with it: the binding sources, bar
            // manager and popup menu. The base class disposes the child controls.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            var resources = new ComponentResourceManager(typeof(RestView));
            var superToolTip1 = new DevExpress.Utils.SuperToolTip();
            var toolTipItem1 = new DevExpress.Utils.ToolTipItem();
            var superToolTip2 = new DevExpress.Utils.SuperToolTip();
            var toolTipItem2 = new DevExpress.Utils.ToolTipItem();
            var superToolTip3 = new DevExpress.Utils.SuperToolTip();
            var toolTipItem3 = new DevExpress.Utils.ToolTipItem();
            var superToolTip4 = new DevExpress.Utils.SuperToolTip();
            var toolTipItem4 = new DevExpress.Utils.ToolTipItem();
            restGridControl = new GridControl();
            itemsBindingSource = new BindingSource(components);
            restSourceBindingSource = new BindingSource(components);
            restGridView = new GridView();
            pointDisplayGridColumn = new GridColumn();
            gridColumn2 = new GridColumn();
            gridColumn3 = new GridColumn();
            gridColumn4 = new GridColumn();
            gridColumn5 = new GridColumn();
            shelfLifeGridColumn = new GridColumn();
            gridColumn7 = new GridColumn();
            barcodeGridColumn = new GridColumn();
            gridColumn9 = new GridColumn();
            gridColumn10 = new GridColumn();
            gridColumn11 = new GridColumn();
            atcGridColumn = new GridColumn();
            gridColumn13 = new GridColumn();
            gridColumn14 = new GridColumn();
            gridColumn15 = new GridColumn();
            priceSalesGridColumn = new GridColumn();
            gridColumn17 = new GridColumn();
            gridColumn18 = new GridColumn();
            gridColumn19 = new GridColumn();
            gridColumn20 = new GridColumn();
            gridColumn21 = new GridColumn();
            gridColumn22 = new GridColumn();
            priceSalesLWGridColumn = new GridColumn();
            gridColumn24 = new GridColumn();
            BatchIdGridColumn = new GridColumn();
            AtcCodeGridColumn = new GridColumn();
            gridColumn27 = new GridColumn();
            gridColumn28 = new GridColumn();
            gridColumn29 = new GridColumn();
            gridColumn30 = new GridColumn();
            gridColumn31 = new GridColumn();
            gridColumn32 = new GridColumn();
            gridColumn33 = new GridColumn();
            gridColumn34 = new GridColumn();
            gridColumn35 = new GridColumn();
            gridColumn36 = new GridColumn();
            gridColumn37 = new GridColumn();
            gridColumn38 = new GridColumn();
            gridColumn39 = new GridColumn();
            gridColumn40 = new GridColumn();
            gridColumn41 = new GridColumn();
            repositoryItemTextEdit1 = new RepositoryItemTextEdit();
            restLayoutControl = new LayoutControl();
            editSearchSettingsButton = new SimpleButton();
            languageComboBox = new ComboBoxEdit();
            restBarManager = new BarManager(components);
            toolsBar = new Bar();
            markingInputModeBarSubItem = new BarSubItem();
            dnotShowBarCheckItem = new BarCheckItem();
            alwaysShowBarCheckItem = new BarCheckItem();
            showIfMarkBarCheckItem = new BarCheckItem();
            autoAddSaleBarToggleswitchItem = new BarToggleSwitchItem();
            refreshBarButtonItem = new BarButtonItem();
            quickProductBarButtonItem = new BarButtonItem();
            productOrderBarButtonItem = new BarButtonItem();
            historyBarButtonItem = new BarButtonItem();
            analogBarButtonItem = new BarButtonItem();
            xtraShowAnalogBarCheckItem = new BarCheckItem();
            restDetailBarButtonItem = new BarButtonItem();
            addToSaleBarButtonItem = new BarButtonItem();
            addForOrderBarButtonItem = new BarButtonItem();
            recaptureBarButtonItem = new BarButtonItem();
            autoRefreshRestBarCheckItem = new BarCheckItem();
            recaptureRetailPricingLabelBarButtonItem = new BarButtonItem();
            searchProductOnlineBarButtonItem = new BarButtonItem();
            openSiteBarButtonItem = new BarButtonItem();
            markFilterBarSubItem = new BarSubItem();
            notMarkedFilterBarCheckItem = new BarCheckItem();
            markedFilterBarCheckItem = new BarCheckItem();
            standaloneBarDockControl1 = new StandaloneBarDockControl();
            barDockControlTop = new BarDockControl();
            barDockControlBottom = new BarDockControl();
            barDockControlLeft = new BarDockControl();
            barDockControlRight = new BarDockControl();
            barButtonItem1 = new BarButtonItem();
            barButtonItem2 = new BarButtonItem();
            barButtonItem3 = new BarButtonItem();
            barButtonItem4 = new BarButtonItem();
            barToggleSwitchItem1 = new BarToggleSwitchItem();
            barButtonItem5 = new BarButtonItem();
            repositoryItemToggleSwitch1 = new RepositoryItemToggleSwitch();
            checkFocusOnControls = new CheckEdit();
            analogAndReplacementOnRestView1 = new AnalogAndReplacementOnRestView();
            searchRestControl = new SearchControl();
            layoutControlGroupRoot = new LayoutControlGroup();
            restGridLayoutControlItem = new LayoutControlItem();
            searchLayoutControlItem = new LayoutControlItem();
            productAnalogAndReplacementLayoutControlItem = new LayoutControlItem();
            toolbarLayoutControlItem = new LayoutControlItem();
            splitterItem1 = new SplitterItem();
            checkFocusLayoutControlItem = new LayoutControlItem();
            simpleSeparator1 = new SimpleSeparator();
            languageLayoutControlItem = new LayoutControlItem();
            editSearchSettingsLayoutControlItem = new LayoutControlItem();
            restItemsBindingSource = new BindingSource(components);
            restPopupMenu = new PopupMenu(components);
            ((ISupportInitialize)restGridControl).BeginInit();
            ((ISupportInitialize)itemsBindingSource).BeginInit();
            ((ISupportInitialize)restSourceBindingSource).BeginInit();
            ((ISupportInitialize)restGridView).BeginInit();
            ((ISupportInitialize)repositoryItemTextEdit1).BeginInit();
            ((ISupportInitialize)restLayoutControl).BeginInit();
            restLayoutControl.SuspendLayout();
            ((ISupportInitialize)languageComboBox.Properties).BeginInit();
            ((ISupportInitialize)restBarManager).BeginInit();
            ((ISupportInitialize)repositoryItemToggleSwitch1).BeginInit();
            ((ISupportInitialize)checkFocusOnControls.Properties).BeginInit();
            ((ISupportInitialize)searchRestControl.Properties).BeginInit();
            ((ISupportInitialize)layoutControlGroupRoot).BeginInit();
            ((ISupportInitialize)restGridLayoutControlItem).BeginInit();
            ((ISupportInitialize)searchLayoutControlItem).BeginInit();
            ((ISupportInitialize)productAnalogAndReplacementLayoutControlItem).BeginInit();
            ((ISupportInitialize)toolbarLayoutControlItem).BeginInit();
            ((ISupportInitialize)splitterItem1).BeginInit();
            ((ISupportInitialize)checkFocusLayoutControlItem).BeginInit();
            ((ISupportInitialize)simpleSeparator1).BeginInit();
            ((ISupportInitialize)languageLayoutControlItem).BeginInit();
            ((ISupportInitialize)editSearchSettingsLayoutControlItem).BeginInit();
            ((ISupportInitialize)restItemsBindingSource).BeginInit();
            ((ISupportInitialize)restPopupMenu).BeginInit();
            SuspendLayout();
            // restGridControl
            restGridControl.DataSource = itemsBindingSource;
            restGridControl.Location = new Point(2, 38);
            restGridControl.MainView = restGridView;
            restGridControl.Name = "restGridControl";
            restGridControl.RepositoryItems.AddRange(new RepositoryItem[] { repositoryItemTextEdit1 });
            restGridControl.Size = new Size(892, 520);
            restGridControl.TabIndex = 4;
            restGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { restGridView });
            restGridControl.KeyDown += RestGridView_KeyDown1;
            // itemsBindingSource
            itemsBindingSource.DataMember = "Items";
            itemsBindingSource.DataSource = restSourceBindingSource;
            // restSourceBindingSource
            restSourceBindingSource.DataSource = typeof(RestViewViewModel);
            // restGridView
            restGridView.Appearance.FooterPanel.Options.UseTextOptions = true;
            restGridView.Appearance.FooterPanel.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            restGridView.Columns.AddRange(new GridColumn[]
            {
                pointDisplayGridColumn, gridColumn2, gridColumn3, gridColumn4, gridColumn5, shelfLifeGridColumn,
                gridColumn7, barcodeGridColumn, gridColumn9, gridColumn10, gridColumn11, atcGridColumn, gridColumn13,
                gridColumn14, gridColumn15, priceSalesGridColumn, gridColumn17, gridColumn18, gridColumn19,
                gridColumn20, gridColumn21, gridColumn22, priceSalesLWGridColumn, gridColumn24, BatchIdGridColumn,
                AtcCodeGridColumn, gridColumn27, gridColumn28, gridColumn29, gridColumn30, gridColumn31, gridColumn32,
                gridColumn33, gridColumn34, gridColumn35, gridColumn36, gridColumn37, gridColumn38, gridColumn39,
                gridColumn40, gridColumn41
            });
            restGridView.GridControl = restGridControl;
            restGridView.Name = "restGridView";
            restGridView.OptionsBehavior.AllowIncrementalSearch = true;
            restGridView.OptionsBehavior.Editable = false;
            restGridView.OptionsBehavior.ReadOnly = true;
            restGridView.OptionsView.ColumnAutoWidth = false;
            restGridView.OptionsView.ShowFooter = true;
            restGridView.OptionsView.ShowGroupPanel = false;
            restGridView.RowCellStyle += restGridView_RowCellStyle;
            restGridView.RowStyle += RestGridView_RowStyle;
            restGridView.CustomRowCellEdit += restGridView_CustomRowCellEdit;
            restGridView.KeyDown += restGridView_KeyDown;
            restGridView.KeyUp += restGridView_KeyUp;
            restGridView.Click += restGridView_Click;
            restGridView.DoubleClick += restGridView_DoubleClick;
            restGridView.RowCountChanged += restGridView_RowCountChanged;
            // pointDisplayGridColumn
            pointDisplayGridColumn.FieldName = "PointDisplay";
            pointDisplayGridColumn.Name = "pointDisplayGridColumn";
            pointDisplayGridColumn.Summary.AddRange(new GridSummaryItem[]
            {
                new GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Count, "PointDisplay", "{0}")
            });
            pointDisplayGridColumn.Visible = true;
            pointDisplayGridColumn.VisibleIndex = 0;
            pointDisplayGridColumn.Width = 267;
            // gridColumn2
            gridColumn2.FieldName = "Column2";
            gridColumn2.Name = "gridColumn2";
            gridColumn2.Visible = true;
            gridColumn2.VisibleIndex = 1;
            gridColumn2.Width = 167;
            // gridColumn3
            gridColumn3.DisplayFormat.FormatString = "{0:n2}";
            gridColumn3.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gridColumn3.FieldName = "Column3";
            gridColumn3.Name = "gridColumn3";
            gridColumn3.Summary.AddRange(new GridSummaryItem[]
            {
                new GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "Column3", "{0:n2}")
            });
            gridColumn3.Width = 55;
            // gridColumn4
            gridColumn4.DisplayFormat.FormatString = "n2";
            gridColumn4.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gridColumn4.FieldName = "Column4";
            gridColumn4.Name = "gridColumn4";
            gridColumn4.Visible = true;
            gridColumn4.VisibleIndex = 2;
            gridColumn4.Width = 68;
            // gridColumn5
            gridColumn5.FieldName = "Column5";
            gridColumn5.Name = "gridColumn5";
            gridColumn5.Visible = true;
            gridColumn5.VisibleIndex = 13;
            // shelfLifeGridColumn
            shelfLifeGridColumn.FieldName = "ShelfLife";
            shelfLifeGridColumn.Name = "shelfLifeGridColumn";
            shelfLifeGridColumn.Visible = true;
            shelfLifeGridColumn.VisibleIndex = 5;
            shelfLifeGridColumn.Width = 68;
            // gridColumn7
            gridColumn7.FieldName = "Column7";
            gridColumn7.Name = "gridColumn7";
            gridColumn7.Width = 110;
            // barcodeGridColumn
            barcodeGridColumn.FieldName = "Barcode";
            barcodeGridColumn.Name = "barcodeGridColumn";
            barcodeGridColumn.Width = 101;
            // gridColumn9
            gridColumn9.FieldName = "Column9";
            gridColumn9.Name = "gridColumn9";
            gridColumn9.Width = 114;
            // gridColumn10
            gridColumn10.DisplayFormat.FormatString = "n4";
            gridColumn10.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gridColumn10.FieldName = "Column10";
            gridColumn10.Name = "gridColumn10";
            gridColumn10.Width = 130;
            // gridColumn11
            gridColumn11.DisplayFormat.FormatString = "n2";
            gridColumn11.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gridColumn11.FieldName = "Column11";
            gridColumn11.Name = "gridColumn11";
            // atcGridColumn
            atcGridColumn.FieldName = "Atc";
            atcGridColumn.Name = "atcGridColumn";
            atcGridColumn.Width = 135;
            // gridColumn13
            gridColumn13.FieldName = "Column13";
            gridColumn13.Name = "gridColumn13";
            gridColumn13.Visible = true;
            gridColumn13.VisibleIndex = 11;
            gridColumn13.Width = 67;
            // gridColumn14
            gridColumn14.DisplayFormat.FormatString = "n2";
            gridColumn14.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gridColumn14.FieldName = "Column14";
            gridColumn14.Name = "gridColumn14";
            gridColumn14.Visible = true;
            gridColumn14.VisibleIndex = 3;
            gridColumn14.Width = 74;
            // gridColumn15
            gridColumn15.FieldName = "Column15";
            gridColumn15.Name = "gridColumn15";
            gridColumn15.Visible = true;
            gridColumn15.VisibleIndex = 4;
            gridColumn15.Width = 63;
            // priceSalesGridColumn
            priceSalesGridColumn.DisplayFormat.FormatString = "n2";
            priceSalesGridColumn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            priceSalesGridColumn.FieldName = "PriceSales";
            priceSalesGridColumn.Name = "priceSalesGridColumn";
            priceSalesGridColumn.Visible = true;
            priceSalesGridColumn.VisibleIndex = 14;
            priceSalesGridColumn.Width = 72;
            // gridColumn17
            gridColumn17.FieldName = "Column17";
            gridColumn17.Name = "gridColumn17";
            gridColumn17.Width = 67;
            // gridColumn18
            gridColumn18.DisplayFormat.FormatString = "n4";
            gridColumn18.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gridColumn18.FieldName = "Column18";
            gridColumn18.Name = "gridColumn18";
            gridColumn18.Width = 87;
            // gridColumn19
            gridColumn19.FieldName = "Column19";
            gridColumn19.Name = "gridColumn19";
            // gridColumn20
            gridColumn20.FieldName = "Column20";
            gridColumn20.Name = "gridColumn20";
            gridColumn20.Visible = true;
            gridColumn20.VisibleIndex = 17;
            gridColumn20.Width = 133;
            // gridColumn21
            gridColumn21.FieldName = "Column21";
            gridColumn21.Name = "gridColumn21";
            gridColumn21.Width = 137;
            // gridColumn22
            gridColumn22.FieldName = "Column22";
            gridColumn22.Name = "gridColumn22";
            gridColumn22.Visible = true;
            gridColumn22.VisibleIndex = 10;
            gridColumn22.Width = 100;
            // priceSalesLWGridColumn
            priceSalesLWGridColumn.FieldName = "PriceSalesLW";
            priceSalesLWGridColumn.Name = "priceSalesLWGridColumn";
            priceSalesLWGridColumn.Visible = true;
            priceSalesLWGridColumn.VisibleIndex = 16;
            priceSalesLWGridColumn.Width = 66;
            // gridColumn24
            gridColumn24.FieldName = "Column24";
            gridColumn24.Name = "gridColumn24";
            // BatchIdGridColumn
            BatchIdGridColumn.FieldName = "BatchId";
            BatchIdGridColumn.Name = "BatchIdGridColumn";
            // AtcCodeGridColumn
            AtcCodeGridColumn.FieldName = "AtcCode";
            AtcCodeGridColumn.Name = "AtcCodeGridColumn";
            AtcCodeGridColumn.Width = 167;
            // gridColumn27
            gridColumn27.FieldName = "Column27";
            gridColumn27.Name = "gridColumn27";
            gridColumn27.Visible = true;
            gridColumn27.VisibleIndex = 7;
            gridColumn27.Width = 39;
            // gridColumn28
            gridColumn28.FieldName = "Column28";
            gridColumn28.Name = "gridColumn28";
            // gridColumn29
            gridColumn29.FieldName = "Column29";
            gridColumn29.Name = "gridColumn29";
            // gridColumn30
            gridColumn30.FieldName = "Column30";
            gridColumn30.Name = "gridColumn30";
            // gridColumn31
            gridColumn31.FieldName = "Column31";
            gridColumn31.Name = "gridColumn31";
            gridColumn31.Visible = true;
            gridColumn31.VisibleIndex = 9;
            gridColumn31.Width = 36;
            // gridColumn32
            gridColumn32.FieldName = "Column32";
            gridColumn32.Name = "gridColumn32";
            gridColumn32.Visible = true;
            gridColumn32.VisibleIndex = 8;
            gridColumn32.Width = 40;
            // gridColumn33
            gridColumn33.FieldName = "Column33";
            gridColumn33.Name = "gridColumn33";
            // gridColumn34
            gridColumn34.FieldName = "Column34";
            gridColumn34.Name = "gridColumn34";
            // gridColumn35
            gridColumn35.FieldName = "Column35";
            gridColumn35.Name = "gridColumn35";
            gridColumn35.Visible = true;
            gridColumn35.VisibleIndex = 12;
            // gridColumn36
            gridColumn36.FieldName = "Column36";
            gridColumn36.Name = "gridColumn36";
            // gridColumn37
            gridColumn37.DisplayFormat.FormatString = "n0";
            gridColumn37.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gridColumn37.FieldName = "Column37";
            gridColumn37.Name = "gridColumn37";
            // gridColumn38
            gridColumn38.FieldName = "Column38";
            gridColumn38.Name = "gridColumn38";
            gridColumn38.Visible = true;
            gridColumn38.VisibleIndex = 18;
            // gridColumn39
            gridColumn39.DisplayFormat.FormatString = "n2";
            gridColumn39.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gridColumn39.FieldName = "Column39";
            gridColumn39.Name = "gridColumn39";
            // gridColumn40
            gridColumn40.FieldName = "Column40";
            gridColumn40.Name = "gridColumn40";
            gridColumn40.Visible = true;
            gridColumn40.VisibleIndex = 15;
            // gridColumn41
            gridColumn41.FieldName = "Column41";
            gridColumn41.Name = "gridColumn41";
            gridColumn41.Visible = true;
            gridColumn41.VisibleIndex = 6;
            gridColumn41.Width = 114;
            // repositoryItemTextEdit1
            repositoryItemTextEdit1.AutoHeight = false;
            repositoryItemTextEdit1.ContextImageOptions.Alignment = ContextImageAlignment.Far;
            repositoryItemTextEdit1.ContextImageOptions.Image = (Image)resources.GetObject("repositoryItemTextEdit1.ContextImageOptions.Image");
            repositoryItemTextEdit1.Name = "repositoryItemTextEdit1";
            // restLayoutControl
            restLayoutControl.Controls.Add(editSearchSettingsButton);
            restLayoutControl.Controls.Add(languageComboBox);
            restLayoutControl.Controls.Add(checkFocusOnControls);
            restLayoutControl.Controls.Add(standaloneBarDockControl1);
            restLayoutControl.Controls.Add(analogAndReplacementOnRestView1);
            restLayoutControl.Controls.Add(searchRestControl);
            restLayoutControl.Controls.Add(restGridControl);
            restLayoutControl.Dock = DockStyle.Fill;
            restLayoutControl.Location = new Point(0, 0);
            restLayoutControl.Name = "restLayoutControl";
            restLayoutControl.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new Rectangle(281, 351, 650, 400);
            restLayoutControl.Root = layoutControlGroupRoot;
            restLayoutControl.Size = new Size(1366, 560);
            restLayoutControl.TabIndex = 1;
            restLayoutControl.Text = "restLayoutControl";
            // editSearchSettingsButton
            editSearchSettingsButton.ImageOptions.Image = (Image)resources.GetObject("editSearchSettingsButton.ImageOptions.Image");
            editSearchSettingsButton.Location = new Point(284, 7);
            editSearchSettingsButton.MaximumSize = new Size(25, 0);
            editSearchSettingsButton.MinimumSize = new Size(25, 0);
            editSearchSettingsButton.Name = "editSearchSettingsButton";
            editSearchSettingsButton.PaintStyle = DevExpress.XtraEditors.Controls.PaintStyles.Light;
            editSearchSettingsButton.Size = new Size(25, 22);
            editSearchSettingsButton.StyleController = restLayoutControl;
            editSearchSettingsButton.TabIndex = 6;
            editSearchSettingsButton.ToolTip = "Search settings";
            editSearchSettingsButton.Click += editSearchSettingsButton_Click;
            // languageComboBox
            languageComboBox.Location = new Point(313, 6);
            languageComboBox.MaximumSize = new Size(40, 0);
            languageComboBox.MenuManager = restBarManager;
            languageComboBox.MinimumSize = new Size(40, 0);
            languageComboBox.Name = "languageComboBox";
            languageComboBox.Properties.Appearance.BackColor = Color.Transparent;
            languageComboBox.Properties.Appearance.Options.UseBackColor = true;
            languageComboBox.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            languageComboBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[]
            {
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
            });
            languageComboBox.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            languageComboBox.Size = new Size(40, 24);
            languageComboBox.StyleController = restLayoutControl;
            languageComboBox.TabIndex = 3;
            languageComboBox.SelectedIndexChanged += ChangeInputLanguage;
            // restBarManager
            restBarManager.Bars.AddRange(new Bar[] { toolsBar });
            restBarManager.DockControls.Add(barDockControlTop);
            restBarManager.DockControls.Add(barDockControlBottom);
            restBarManager.DockControls.Add(barDockControlLeft);
            restBarManager.DockControls.Add(barDockControlRight);
            restBarManager.DockControls.Add(standaloneBarDockControl1);
            restBarManager.Form = this;
            restBarManager.Items.AddRange(new BarItem[]
            {
                restDetailBarButtonItem, refreshBarButtonItem, productOrderBarButtonItem, historyBarButtonItem,
                analogBarButtonItem, xtraShowAnalogBarCheckItem, autoAddSaleBarToggleswitchItem,
                quickProductBarButtonItem, addToSaleBarButtonItem, addForOrderBarButtonItem,
                recaptureRetailPricingLabelBarButtonItem, recaptureBarButtonItem, openSiteBarButtonItem,
                autoRefreshRestBarCheckItem, barButtonItem1, searchProductOnlineBarButtonItem,
                notMarkedFilterBarCheckItem, markFilterBarSubItem, markedFilterBarCheckItem,
                markingInputModeBarSubItem, barButtonItem2, barButtonItem3, barButtonItem4, barToggleSwitchItem1,
                dnotShowBarCheckItem, alwaysShowBarCheckItem, barButtonItem5, showIfMarkBarCheckItem
            });
            restBarManager.MaxItemId = 36;
            restBarManager.RepositoryItems.AddRange(new RepositoryItem[] { repositoryItemToggleSwitch1 });
            // toolsBar
            toolsBar.BarName = "Tools";
            toolsBar.DockCol = 0;
            toolsBar.DockRow = 0;
            toolsBar.DockStyle = BarDockStyle.Standalone;
            toolsBar.FloatLocation = new Point(631, 150);
            toolsBar.LinksPersistInfo.AddRange(new LinkPersistInfo[]
            {
                new LinkPersistInfo(markingInputModeBarSubItem),
                new LinkPersistInfo(autoAddSaleBarToggleswitchItem),
                new LinkPersistInfo(refreshBarButtonItem),
                new LinkPersistInfo(quickProductBarButtonItem, true),
                new LinkPersistInfo(productOrderBarButtonItem, true),
                new LinkPersistInfo(historyBarButtonItem),
                new LinkPersistInfo(analogBarButtonItem, true),
                new LinkPersistInfo(xtraShowAnalogBarCheckItem),
                new LinkPersistInfo(restDetailBarButtonItem, true),
                new LinkPersistInfo(addToSaleBarButtonItem),
                new LinkPersistInfo(addForOrderBarButtonItem),
                new LinkPersistInfo(recaptureBarButtonItem),
                new LinkPersistInfo(autoRefreshRestBarCheckItem),
                new LinkPersistInfo(recaptureRetailPricingLabelBarButtonItem, true),
                new LinkPersistInfo(searchProductOnlineBarButtonItem),
                new LinkPersistInfo(openSiteBarButtonItem, true),
                new LinkPersistInfo(markFilterBarSubItem)
            });
            toolsBar.OptionsBar.AllowQuickCustomization = false;
            toolsBar.OptionsBar.DisableClose = true;
            toolsBar.OptionsBar.DisableCustomization = true;
            toolsBar.OptionsBar.DrawBorder = false;
            toolsBar.OptionsBar.DrawDragBorder = false;
            toolsBar.OptionsBar.DrawSizeGrip = true;
            toolsBar.OptionsBar.UseWholeRow = true;
            toolsBar.StandaloneBarDockControl = standaloneBarDockControl1;
            toolsBar.Text = "Tools";
            // markingInputModeBarSubItem
            markingInputModeBarSubItem.Caption = "Marking input";
            markingInputModeBarSubItem.Id = 25;
            markingInputModeBarSubItem.LinksPersistInfo.AddRange(new LinkPersistInfo[]
            {
                new LinkPersistInfo(dnotShowBarCheckItem),
                new LinkPersistInfo(alwaysShowBarCheckItem),
                new LinkPersistInfo(showIfMarkBarCheckItem)
            });
            markingInputModeBarSubItem.Name = "markingInputModeBarSubItem";
            // dnotShowBarCheckItem
            dnotShowBarCheckItem.BindableChecked = true;
            dnotShowBarCheckItem.Caption = "Do not show";
            dnotShowBarCheckItem.Checked = true;
            dnotShowBarCheckItem.Description = "Marking code input is not requested";
            dnotShowBarCheckItem.GroupIndex = 1;
            dnotShowBarCheckItem.Id = 30;
            dnotShowBarCheckItem.Name = "dnotShowBarCheckItem";
            toolTipItem1.Text = "Marking code input is not requested";
            superToolTip1.Items.Add(toolTipItem1);
            dnotShowBarCheckItem.SuperTip = superToolTip1;
            dnotShowBarCheckItem.CheckedChanged += NotShowMarkingInputMode_ItemClick;
            // alwaysShowBarCheckItem
            alwaysShowBarCheckItem.Caption = "Always show";
            alwaysShowBarCheckItem.GroupIndex = 1;
            alwaysShowBarCheckItem.Id = 31;
            alwaysShowBarCheckItem.Name = "alwaysShowBarCheckItem";
            toolTipItem2.Text = "Marking code input is requested for every product";
            superToolTip2.Items.Add(toolTipItem2);
            alwaysShowBarCheckItem.SuperTip = superToolTip2;
            alwaysShowBarCheckItem.CheckedChanged += SowMarkingInputMode_ItemClick;
            // showIfMarkBarCheckItem
            showIfMarkBarCheckItem.Caption = "Show if marked";
            showIfMarkBarCheckItem.GroupIndex = 1;
            showIfMarkBarCheckItem.Id = 33;
            showIfMarkBarCheckItem.Name = "showIfMarkBarCheckItem";
            toolTipItem3.Text = "Marking code input is requested for marked products only";
            superToolTip3.Items.Add(toolTipItem3);
            showIfMarkBarCheckItem.SuperTip = superToolTip3;
            showIfMarkBarCheckItem.CheckedChanged += HideMarkingInputMode_ItemClick;
            // autoAddSaleBarToggleswitchItem
            autoAddSaleBarToggleswitchItem.Id = 7;
            autoAddSaleBarToggleswitchItem.Name = "autoAddSaleBarToggleswitchItem";
            autoAddSaleBarToggleswitchItem.CheckedChanged += BtnAutoAddSale_ItemClick;
            // refreshBarButtonItem
            refreshBarButtonItem.Caption = "Refresh";
            refreshBarButtonItem.GroupIndex = 1;
            refreshBarButtonItem.Id = 1;
            refreshBarButtonItem.ImageOptions.Image = (Image)resources.GetObject("refreshBarButtonItem.ImageOptions.Image");
            refreshBarButtonItem.ImageOptions.LargeImage = (Image)resources.GetObject("refreshBarButtonItem.ImageOptions.LargeImage");
            refreshBarButtonItem.ItemShortcut = new BarShortcut(Keys.F5);
            refreshBarButtonItem.Name = "refreshBarButtonItem";
            refreshBarButtonItem.ItemClick += BtnRefresh_ItemClick;
            // quickProductBarButtonItem
            quickProductBarButtonItem.Caption = "Quick products";
            quickProductBarButtonItem.Id = 8;
            quickProductBarButtonItem.ImageOptions.Image = (Image)resources.GetObject("quickProductBarButtonItem.ImageOptions.Image");
            quickProductBarButtonItem.ImageOptions.LargeImage = (Image)resources.GetObject("quickProductBarButtonItem.ImageOptions.LargeImage");
            quickProductBarButtonItem.ItemShortcut = new BarShortcut(Keys.F1);
            quickProductBarButtonItem.Name = "quickProductBarButtonItem";
            quickProductBarButtonItem.ItemClick += OpenQuickProductList;
            // productOrderBarButtonItem
            productOrderBarButtonItem.Caption = "Order";
            productOrderBarButtonItem.Id = 2;
            productOrderBarButtonItem.ImageOptions.Image = (Image)resources.GetObject("productOrderBarButtonItem.ImageOptions.Image");
            productOrderBarButtonItem.ImageOptions.LargeImage = (Image)resources.GetObject("productOrderBarButtonItem.ImageOptions.LargeImage");
            productOrderBarButtonItem.ItemShortcut = new BarShortcut(Keys.Insert);
            productOrderBarButtonItem.Name = "productOrderBarButtonItem";
            productOrderBarButtonItem.ItemClick += ProductOrderItemButton_ItemClick;
            // historyBarButtonItem
            historyBarButtonItem.Caption = "Sales history";
            historyBarButtonItem.Id = 3;
            historyBarButtonItem.ImageOptions.Image = (Image)resources.GetObject("historyBarButtonItem.ImageOptions.Image");
            historyBarButtonItem.ImageOptions.LargeImage = (Image)resources.GetObject("historyBarButtonItem.ImageOptions.LargeImage");
            historyBarButtonItem.Name = "historyBarButtonItem";
            historyBarButtonItem.Visibility = BarItemVisibility.Never;
            historyBarButtonItem.ItemClick += HistoryButton_ItemClick;
            // analogBarButtonItem
            analogBarButtonItem.Caption = "Analogs";
            analogBarButtonItem.Id = 4;
            analogBarButtonItem.ImageOptions.Image = (Image)resources.GetObject("analogBarButtonItem.ImageOptions.Image");
            analogBarButtonItem.ImageOptions.LargeImage = (Image)resources.GetObject("analogBarButtonItem.ImageOptions.LargeImage");
            analogBarButtonItem.Name = "analogBarButtonItem";
            analogBarButtonItem.ItemClick += BarButtonItem11_ItemClick;
            // xtraShowAnalogBarCheckItem
            xtraShowAnalogBarCheckItem.Alignment = BarItemLinkAlignment.Right;
            xtraShowAnalogBarCheckItem.Caption = "Analog panel";
            xtraShowAnalogBarCheckItem.CheckStyle = BarCheckStyles.Radio;
            xtraShowAnalogBarCheckItem.Id = 6;
            xtraShowAnalogBarCheckItem.ImageOptions.Image = (Image)resources.GetObject("xtraShowAnalogBarCheckItem.ImageOptions.Image");
            xtraShowAnalogBarCheckItem.ImageOptions.LargeImage = (Image)resources.GetObject("xtraShowAnalogBarCheckItem.ImageOptions.LargeImage");
            xtraShowAnalogBarCheckItem.Name = "xtraShowAnalogBarCheckItem";
            xtraShowAnalogBarCheckItem.CheckedChanged += xtraShowAnalogBarCheckItem_ItemClick;
            // restDetailBarButtonItem
            restDetailBarButtonItem.Caption = "Details";
            restDetailBarButtonItem.GroupIndex = 1;
            restDetailBarButtonItem.Id = 0;
            restDetailBarButtonItem.ImageOptions.Image = (Image)resources.GetObject("restDetailBarButtonItem.ImageOptions.Image");
            restDetailBarButtonItem.ItemShortcut = new BarShortcut(Keys.Control | Keys.I);
            restDetailBarButtonItem.Name = "restDetailBarButtonItem";
            restDetailBarButtonItem.ItemClick += RestDetailButton_ItemClick;
            // addToSaleBarButtonItem
            addToSaleBarButtonItem.Caption = "Add to sale";
            addToSaleBarButtonItem.Id = 10;
            addToSaleBarButtonItem.ImageOptions.Image = (Image)resources.GetObject("addToSaleBarButtonItem.ImageOptions.Image");
            addToSaleBarButtonItem.ImageOptions.LargeImage = (Image)resources.GetObject("addToSaleBarButtonItem.ImageOptions.LargeImage");
            addToSaleBarButtonItem.ItemShortcut = new BarShortcut(Keys.Control | Keys.Enter);
            addToSaleBarButtonItem.Name = "addToSaleBarButtonItem";
            addToSaleBarButtonItem.ItemClick += AddToSaleButton_ItemClick;
            // addForOrderBarButtonItem
            addForOrderBarButtonItem.Caption = "Add for order";
            addForOrderBarButtonItem.Id = 11;
            addForOrderBarButtonItem.ImageOptions.Image = (Image)resources.GetObject("addForOrderBarButtonItem.ImageOptions.Image");
            addForOrderBarButtonItem.ImageOptions.LargeImage = (Image)resources.GetObject("addForOrderBarButtonItem.ImageOptions.LargeImage");
            addForOrderBarButtonItem.ItemShortcut = new BarShortcut(Keys.F3);
            addForOrderBarButtonItem.Name = "addForOrderBarButtonItem";
            addForOrderBarButtonItem.ItemClick += BtnAddForOrderClick;
            // recaptureBarButtonItem
            recaptureBarButtonItem.Caption = "Recapture";
            recaptureBarButtonItem.Id = 13;
            recaptureBarButtonItem.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("recaptureBarButtonItem.ImageOptions.SvgImage");
            recaptureBarButtonItem.Name = "recaptureBarButtonItem";
            recaptureBarButtonItem.ItemClick += btnRecaptureClick;
            // autoRefreshRestBarCheckItem
            autoRefreshRestBarCheckItem.Caption = "Auto refresh";
            autoRefreshRestBarCheckItem.Id = 17;
            autoRefreshRestBarCheckItem.ImageOptions.Image = (Image)resources.GetObject("autoRefreshRestBarCheckItem.ImageOptions.Image");
            autoRefreshRestBarCheckItem.ImageOptions.LargeImage = (Image)resources.GetObject("autoRefreshRestBarCheckItem.ImageOptions.LargeImage");
            autoRefreshRestBarCheckItem.Name = "autoRefreshRestBarCheckItem";
            // recaptureRetailPricingLabelBarButtonItem
            recaptureRetailPricingLabelBarButtonItem.Caption = "Price label";
            recaptureRetailPricingLabelBarButtonItem.Id = 12;
            recaptureRetailPricingLabelBarButtonItem.ImageOptions.Image = (Image)resources.GetObject("recaptureRetailPricingLabelBarButtonItem.ImageOptions.Image");
            recaptureRetailPricingLabelBarButtonItem.ItemShortcut = new BarShortcut(Keys.Control | Keys.G);
            recaptureRetailPricingLabelBarButtonItem.Name = "recaptureRetailPricingLabelBarButtonItem";
            recaptureRetailPricingLabelBarButtonItem.ItemClick += btnRecaptureRetailPricingLabelClick;
            // searchProductOnlineBarButtonItem
            searchProductOnlineBarButtonItem.Caption = "Search online";
            searchProductOnlineBarButtonItem.Id = 20;
            searchProductOnlineBarButtonItem.ImageOptions.Image = (Image)resources.GetObject("searchProductOnlineBarButtonItem.ImageOptions.Image");
            searchProductOnlineBarButtonItem.Name = "searchProductOnlineBarButtonItem";
            searchProductOnlineBarButtonItem.ItemClick += searchProductOnlineButton_ItemClick;
            // openSiteBarButtonItem
            openSiteBarButtonItem.Caption = "Site";
            openSiteBarButtonItem.Id = 15;
            openSiteBarButtonItem.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("openSiteBarButtonItem.ImageOptions.SvgImage");
            openSiteBarButtonItem.Name = "openSiteBarButtonItem";
            openSiteBarButtonItem.ItemClick += openSiteButton_ItemClick;
            // markFilterBarSubItem
            markFilterBarSubItem.Caption = "Filter";
            markFilterBarSubItem.Id = 23;
            markFilterBarSubItem.ImageOptions.Image = (Image)resources.GetObject("markFilterBarSubItem.ImageOptions.Image");
            markFilterBarSubItem.ImageOptions.LargeImage = (Image)resources.GetObject("markFilterBarSubItem.ImageOptions.LargeImage");
            markFilterBarSubItem.LinksPersistInfo.AddRange(new LinkPersistInfo[]
            {
                new LinkPersistInfo(notMarkedFilterBarCheckItem),
                new LinkPersistInfo(markedFilterBarCheckItem)
            });
            markFilterBarSubItem.Name = "markFilterBarSubItem";
            markFilterBarSubItem.PaintStyle = BarItemPaintStyle.CaptionGlyph;
            // notMarkedFilterBarCheckItem
            notMarkedFilterBarCheckItem.Caption = "Not marked";
            notMarkedFilterBarCheckItem.Id = 22;
            notMarkedFilterBarCheckItem.ImageOptions.Image = (Image)resources.GetObject("notMarkedFilterBarCheckItem.ImageOptions.Image");
            notMarkedFilterBarCheckItem.ImageOptions.LargeImage = (Image)resources.GetObject("notMarkedFilterBarCheckItem.ImageOptions.LargeImage");
            notMarkedFilterBarCheckItem.Name = "notMarkedFilterBarCheckItem";
            notMarkedFilterBarCheckItem.CheckedChanged += btnRefreshBarButtonItem_ItemClick;
            // markedFilterBarCheckItem
            markedFilterBarCheckItem.Caption = "Marked";
            markedFilterBarCheckItem.Id = 24;
            markedFilterBarCheckItem.ImageOptions.Image = (Image)resources.GetObject("markedFilterBarCheckItem.ImageOptions.Image");
            markedFilterBarCheckItem.ImageOptions.LargeImage = (Image)resources.GetObject("markedFilterBarCheckItem.ImageOptions.LargeImage");
            markedFilterBarCheckItem.Name = "markedFilterBarCheckItem";
            markedFilterBarCheckItem.CheckedChanged += markedFilterBarCheckItem_CheckedChanged;
            // standaloneBarDockControl1
            standaloneBarDockControl1.CausesValidation = false;
            standaloneBarDockControl1.Location = new Point(367, 3);
            standaloneBarDockControl1.Manager = restBarManager;
            standaloneBarDockControl1.Name = "standaloneBarDockControl1";
            standaloneBarDockControl1.Size = new Size(997, 30);
            standaloneBarDockControl1.Text = "standaloneBarDockControl1";
            // barDockControlTop
            barDockControlTop.CausesValidation = false;
            barDockControlTop.Dock = DockStyle.Top;
            barDockControlTop.Location = new Point(0, 0);
            barDockControlTop.Manager = restBarManager;
            barDockControlTop.Size = new Size(1366, 0);
            // barDockControlBottom
            barDockControlBottom.CausesValidation = false;
            barDockControlBottom.Dock = DockStyle.Bottom;
            barDockControlBottom.Location = new Point(0, 560);
            barDockControlBottom.Manager = restBarManager;
            barDockControlBottom.Size = new Size(1366, 0);
            // barDockControlLeft
            barDockControlLeft.CausesValidation = false;
            barDockControlLeft.Dock = DockStyle.Left;
            barDockControlLeft.Location = new Point(0, 0);
            barDockControlLeft.Manager = restBarManager;
            barDockControlLeft.Size = new Size(0, 560);
            // barDockControlRight
            barDockControlRight.CausesValidation = false;
            barDockControlRight.Dock = DockStyle.Right;
            barDockControlRight.Location = new Point(1366, 0);
            barDockControlRight.Manager = restBarManager;
            barDockControlRight.Size = new Size(0, 560);
            // barButtonItem1
            barButtonItem1.Id = 19;
            barButtonItem1.Name = "barButtonItem1";
            // barButtonItem2
            barButtonItem2.Caption = "barButtonItem2";
            barButtonItem2.Id = 26;
            barButtonItem2.Name = "barButtonItem2";
            // barButtonItem3
            barButtonItem3.Caption = "barButtonItem3";
            barButtonItem3.Id = 27;
            barButtonItem3.Name = "barButtonItem3";
            // barButtonItem4
            barButtonItem4.Caption = "barButtonItem4";
            barButtonItem4.Id = 28;
            barButtonItem4.Name = "barButtonItem4";
            // barToggleSwitchItem1
            barToggleSwitchItem1.Caption = "barToggleSwitchItem1";
            barToggleSwitchItem1.Id = 29;
            barToggleSwitchItem1.Name = "barToggleSwitchItem1";
            // barButtonItem5
            barButtonItem5.Caption = "barButtonItem5";
            barButtonItem5.Id = 32;
            barButtonItem5.Name = "barButtonItem5";
            // repositoryItemToggleSwitch1
            repositoryItemToggleSwitch1.AutoHeight = false;
            repositoryItemToggleSwitch1.Name = "repositoryItemToggleSwitch1";
            repositoryItemToggleSwitch1.OffText = "Off";
            repositoryItemToggleSwitch1.OnText = "On";
            // checkFocusOnControls
            checkFocusOnControls.Location = new Point(5, 8);
            checkFocusOnControls.MenuManager = restBarManager;
            checkFocusOnControls.Name = "checkFocusOnControls";
            checkFocusOnControls.Properties.Caption = "";
            checkFocusOnControls.Size = new Size(20, 20);
            checkFocusOnControls.StyleController = restLayoutControl;
            toolTipItem4.Text = "Keep the focus on the search field";
            superToolTip4.Items.Add(toolTipItem4);
            checkFocusOnControls.SuperTip = superToolTip4;
            checkFocusOnControls.TabIndex = 0;
            checkFocusOnControls.ToolTip = "Keep focus on search";
            // analogAndReplacementOnRestView1
            analogAndReplacementOnRestView1.Location = new Point(908, 38);
            analogAndReplacementOnRestView1.Name = "analogAndReplacementOnRestView1";
            analogAndReplacementOnRestView1.Size = new Size(456, 520);
            analogAndReplacementOnRestView1.TabIndex = 5;
            // searchRestControl
            searchRestControl.Location = new Point(30, 2);
            searchRestControl.MaximumSize = new Size(250, 0);
            searchRestControl.MinimumSize = new Size(250, 0);
            searchRestControl.Name = "searchRestControl";
            searchRestControl.Properties.Appearance.Font = new Font("Tahoma", 16F);
            searchRestControl.Properties.Appearance.Options.UseFont = true;
            searchRestControl.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[]
            {
                new ClearButton(),
                new SearchButton()
            });
            searchRestControl.Properties.CloseUpKey = new DevExpress.Utils.KeyShortcut(Keys.None);
            searchRestControl.Properties.FindDelay = 300;
            searchRestControl.Properties.ImmediatePopup = false;
            searchRestControl.Properties.NullValuePrompt = "Search...";
            searchRestControl.Size = new Size(250, 32);
            searchRestControl.StyleController = restLayoutControl;
            searchRestControl.TabIndex = 2;
            searchRestControl.QuerySearchParameters += searchRestControl_QuerySearchParameters;
            searchRestControl.KeyDown += searchRestControl_KeyDown;
            // layoutControlGroupRoot
            layoutControlGroupRoot.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            layoutControlGroupRoot.GroupBordersVisible = false;
            layoutControlGroupRoot.Items.AddRange(new BaseLayoutItem[]
            {
                restGridLayoutControlItem, searchLayoutControlItem, productAnalogAndReplacementLayoutControlItem,
                toolbarLayoutControlItem, splitterItem1, checkFocusLayoutControlItem, simpleSeparator1,
                languageLayoutControlItem, editSearchSettingsLayoutControlItem
            });
            layoutControlGroupRoot.Name = "Root";
            layoutControlGroupRoot.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            layoutControlGroupRoot.Size = new Size(1366, 560);
            layoutControlGroupRoot.TextVisible = false;
            // restGridLayoutControlItem
            restGridLayoutControlItem.Control = restGridControl;
            restGridLayoutControlItem.Location = new Point(0, 36);
            restGridLayoutControlItem.Name = "restGridLayoutControlItem";
            restGridLayoutControlItem.Size = new Size(896, 524);
            restGridLayoutControlItem.TextSize = new Size(0, 0);
            restGridLayoutControlItem.TextVisible = false;
            // searchLayoutControlItem
            searchLayoutControlItem.Control = searchRestControl;
            searchLayoutControlItem.Location = new Point(28, 0);
            searchLayoutControlItem.Name = "searchLayoutControlItem";
            searchLayoutControlItem.Size = new Size(254, 36);
            searchLayoutControlItem.Text = "Search";
            searchLayoutControlItem.TextSize = new Size(0, 0);
            searchLayoutControlItem.TextVisible = false;
            // productAnalogAndReplacementLayoutControlItem
            productAnalogAndReplacementLayoutControlItem.Control = analogAndReplacementOnRestView1;
            productAnalogAndReplacementLayoutControlItem.Location = new Point(906, 36);
            productAnalogAndReplacementLayoutControlItem.Name = "productAnalogAndReplacementLayoutControlItem";
            productAnalogAndReplacementLayoutControlItem.Size = new Size(460, 524);
            productAnalogAndReplacementLayoutControlItem.TextSize = new Size(0, 0);
            productAnalogAndReplacementLayoutControlItem.TextVisible = false;
            // toolbarLayoutControlItem
            toolbarLayoutControlItem.ContentVertAlignment = DevExpress.Utils.VertAlignment.Center;
            toolbarLayoutControlItem.Control = standaloneBarDockControl1;
            toolbarLayoutControlItem.Location = new Point(365, 0);
            toolbarLayoutControlItem.Name = "toolbarLayoutControlItem";
            toolbarLayoutControlItem.Size = new Size(1001, 36);
            toolbarLayoutControlItem.TextSize = new Size(0, 0);
            toolbarLayoutControlItem.TextVisible = false;
            // splitterItem1
            splitterItem1.AllowHotTrack = true;
            splitterItem1.Location = new Point(896, 36);
            splitterItem1.Name = "splitterItem1";
            splitterItem1.Size = new Size(10, 524);
            // checkFocusLayoutControlItem
            checkFocusLayoutControlItem.BestFitWeight = 20;
            checkFocusLayoutControlItem.ContentHorzAlignment = DevExpress.Utils.HorzAlignment.Center;
            checkFocusLayoutControlItem.ContentVertAlignment = DevExpress.Utils.VertAlignment.Center;
            checkFocusLayoutControlItem.Control = checkFocusOnControls;
            checkFocusLayoutControlItem.Location = new Point(0, 0);
            checkFocusLayoutControlItem.Name = "checkFocusLayoutControlItem";
            checkFocusLayoutControlItem.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 2, 2, 2);
            checkFocusLayoutControlItem.Size = new Size(27, 36);
            checkFocusLayoutControlItem.Text = "Focus";
            checkFocusLayoutControlItem.TextAlignMode = TextAlignModeItem.AutoSize;
            checkFocusLayoutControlItem.TextSize = new Size(0, 0);
            checkFocusLayoutControlItem.TextToControlDistance = 0;
            checkFocusLayoutControlItem.TextVisible = false;
            // simpleSeparator1
            simpleSeparator1.AllowHotTrack = false;
            simpleSeparator1.Location = new Point(27, 0);
            simpleSeparator1.Name = "simpleSeparator1";
            simpleSeparator1.Size = new Size(1, 36);
            // languageLayoutControlItem
            languageLayoutControlItem.ContentHorzAlignment = DevExpress.Utils.HorzAlignment.Center;
            languageLayoutControlItem.ContentVertAlignment = DevExpress.Utils.VertAlignment.Center;
            languageLayoutControlItem.Control = languageComboBox;
            languageLayoutControlItem.Location = new Point(311, 0);
            languageLayoutControlItem.Name = "languageLayoutControlItem";
            languageLayoutControlItem.Size = new Size(54, 36);
            languageLayoutControlItem.Text = "Language";
            languageLayoutControlItem.TextAlignMode = TextAlignModeItem.AutoSize;
            languageLayoutControlItem.TextSize = new Size(0, 0);
            languageLayoutControlItem.TextToControlDistance = 0;
            languageLayoutControlItem.TextVisible = false;
            // editSearchSettingsLayoutControlItem
            editSearchSettingsLayoutControlItem.ContentHorzAlignment = DevExpress.Utils.HorzAlignment.Center;
            editSearchSettingsLayoutControlItem.ContentVertAlignment = DevExpress.Utils.VertAlignment.Center;
            editSearchSettingsLayoutControlItem.Control = editSearchSettingsButton;
            editSearchSettingsLayoutControlItem.Location = new Point(282, 0);
            editSearchSettingsLayoutControlItem.Name = "editSearchSettingsLayoutControlItem";
            editSearchSettingsLayoutControlItem.Size = new Size(29, 36);
            editSearchSettingsLayoutControlItem.TextSize = new Size(0, 0);
            editSearchSettingsLayoutControlItem.TextVisible = false;
            // restItemsBindingSource
            restItemsBindingSource.DataMember = "Items";
            restItemsBindingSource.DataSource = restSourceBindingSource;
            // restPopupMenu
            restPopupMenu.LinksPersistInfo.AddRange(new LinkPersistInfo[]
            {
                new LinkPersistInfo(refreshBarButtonItem),
                new LinkPersistInfo(addForOrderBarButtonItem),
                new LinkPersistInfo(addToSaleBarButtonItem),
                new LinkPersistInfo(restDetailBarButtonItem),
                new LinkPersistInfo(recaptureRetailPricingLabelBarButtonItem)
            });
            restPopupMenu.Manager = restBarManager;
            restPopupMenu.Name = "restPopupMenu";
            restPopupMenu.Popup += restPopupMenu_Popup;
            // RestView
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(restLayoutControl);
            Controls.Add(barDockControlLeft);
            Controls.Add(barDockControlRight);
            Controls.Add(barDockControlBottom);
            Controls.Add(barDockControlTop);
            Name = "RestView";
            Size = new Size(1366, 560);
            ((ISupportInitialize)restGridControl).EndInit();
            ((ISupportInitialize)itemsBindingSource).EndInit();
            ((ISupportInitialize)restSourceBindingSource).EndInit();
            ((ISupportInitialize)restGridView).EndInit();
            ((ISupportInitialize)repositoryItemTextEdit1).EndInit();
            ((ISupportInitialize)restLayoutControl).EndInit();
            restLayoutControl.ResumeLayout(false);
            ((ISupportInitialize)languageComboBox.Properties).EndInit();
            ((ISupportInitialize)restBarManager).EndInit();
            ((ISupportInitialize)repositoryItemToggleSwitch1).EndInit();
            ((ISupportInitialize)checkFocusOnControls.Properties).EndInit();
            ((ISupportInitialize)searchRestControl.Properties).EndInit();
            ((ISupportInitialize)layoutControlGroupRoot).EndInit();
            ((ISupportInitialize)restGridLayoutControlItem).EndInit();
            ((ISupportInitialize)searchLayoutControlItem).EndInit();
            ((ISupportInitialize)productAnalogAndReplacementLayoutControlItem).EndInit();
            ((ISupportInitialize)toolbarLayoutControlItem).EndInit();
            ((ISupportInitialize)splitterItem1).EndInit();
            ((ISupportInitialize)checkFocusLayoutControlItem).EndInit();
            ((ISupportInitialize)simpleSeparator1).EndInit();
            ((ISupportInitialize)languageLayoutControlItem).EndInit();
            ((ISupportInitialize)editSearchSettingsLayoutControlItem).EndInit();
            ((ISupportInitialize)restItemsBindingSource).EndInit();
            ((ISupportInitialize)restPopupMenu).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
