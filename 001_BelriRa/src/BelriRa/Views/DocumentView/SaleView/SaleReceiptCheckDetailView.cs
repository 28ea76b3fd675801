using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using LanvoLix.Models;
using LanvoLix.Models.Documents;
using BelriRa.Managers;
using BelriRa.MELDEVIOFiscalization;
using BelriRa.Views.SaleView;
using RawInput_dll;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraLayout;
using NordaRo.Helpers;

namespace BelriRa.Views.DocumentView.SaleView
{
    /// <summary>
    /// View for creating a sale check with sale id info.
    /// </summary>
    public partial class SaleReceiptCheckDetailView : BaseForm
    {
        #region fields

        private ReceiptViewModel _rmu;
        private SaleDetailViewModel _bviewModel;
        private InputLanguage _currentInputLanguache;
        private InputLanguage _русскийInputLanguage;
        private bool _isRus;
        private string _barcode;
        private RawInput rawinput;
        private string CacheLocationInfoPath;
        private string CacheItemLocationInfoPath;
        private bool _isDisabled;
        private FiscalizationManagerFactory _fiscalizationManagerFactory;

        private IContainer components;
        private GridControl gridControl1;
        public GridView gridView1;
        private GridColumn gridColumn1;
        private GridColumn gridColumn2;
        private GridColumn gridColumn3;
        private GridColumn gridColumn4;
        private GridColumn gridColumn5;
        private GridColumn gridColumn6;
        private GridColumn gridColumn7;
        private GridColumn gridColumn8;
        private GridColumn gridColumn9;
        private GridColumn gridColumn10;
        private GridColumn gridColumn11;
        private GridColumn gridColumn12;
        private GridColumn gridColumn13;
        private GridColumn gridColumn14;
        private GridColumn gridColumn15;
        private GridColumn gridColumn16;
        private GridColumn gridColumn17;
        private GridColumn gridColumn18;
        private GridColumn gridColumn19;
        private LayoutControl layoutControl1;
        private LayoutControlGroup Root;
        private LayoutControlItem layoutControlItem1;
        private GridControl gridControl2;
        public GridView gridView2;
        private GridColumn gridColumn20;
        private GridColumn gridColumn21;
        private GridColumn gridColumn22;
        private GridColumn gridColumn23;
        private GridColumn gridColumn24;
        private GridColumn gridColumn25;
        private GridColumn gridColumn26;
        private GridColumn gridColumn27;
        private GridColumn gridColumn28;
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
        private LayoutControlItem layoutControlItem2;
        private SplitterItem splitterItem1;
        private EmptySpaceItem emptySpaceItem1;
        private BindingSource bViewModelBindingSource;
        private BindingSource _itemPosition;
        private BindingSource bindingSource1;
        private RepositoryItemButtonEdit repositoryItemButtonEdit1;
        public SearchControl searchRestControl;
        private LayoutControlItem layoutControlItem3;
        private CheckEdit fConstructor;
        private LayoutControlItem layoutControlItem4;
        private GridControl gridControl3;
        private GridView gridView3;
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
        private GridColumn gridColumn56;
        private GridColumn gridColumn57;
        private GridColumn gridColumn58;
        private GridColumn gridColumn59;
        private GridColumn gridColumn60;
        private GridColumn gridColumn61;
        private GridColumn gridColumn62;
        private GridColumn gridColumn63;
        private LayoutControlItem layoutControlItem5;
        private SplitterItem splitterItem2;
        private BindingSource receiptViewModelBindingSource;
        private BindingSource bindingSource2;
        private LabelControl labelControl1;
        private LayoutControlItem layoutControlItem6;
        private EmptySpaceItem emptySpaceItem2;
        private SimpleButton btnSaveForeignApt;
        private LayoutControlItem btnSaveForeignAptItem;
        private SimpleButton btnFormatChange;
        private SimpleButton btnSaveCheck;
        private LayoutControlItem btnSaveCheckItem;
        private LayoutControlItem btnFormatChangeItem;
        private SimpleButton simpleButton1;
        private SimpleButton simpleButton2;
        private SimpleButton simpleButton3;
        private SimpleButton simpleButton4;
        private SimpleButton simpleButton5;
        private SimpleButton simpleButton6;
        private SimpleButton simpleButton7;
        private SimpleButton simpleButton8;
        private LayoutControlItem layoutControlItem7;
        private LayoutControlItem layoutControlItem8;
        private LayoutControlItem layoutControlItem9;
        private LayoutControlItem layoutControlItem10;
        private LayoutControlItem layoutControlItem11;
        private LayoutControlItem layoutControlItem12;
        private LayoutControlItem layoutControlItem13;
        private LayoutControlItem layoutControlItem14;
        private SimpleButton simpleButton9;
        private LayoutControlItem eposCheck;
        private LayoutControlGroup layoutControlGroup5;
        private LayoutControlGroup layoutControlGroup6;
        private LayoutControlGroup layoutControlGroup7;
        private EmptySpaceItem emptySpaceItem3;
        private GridColumn gridColumn64;
        private GridColumn gridColumn65;
        private GridColumn gridColumn66;
        private GridColumn gridColumn67;
        private RepositoryItemButtonEdit repositoryItemButtonEdit2;
        private GridColumn gridColumn68;
        private GridColumn gridColumn69;
        private SimpleButton simpleButton10;
        private LayoutControlItem lqsmItem;
        private SimpleButton simpleButton11;
        private LayoutControlItem layoutControlItem15;

        #endregion

        #region build-in

        /// <summary>
        /// SaleReceiptCheckDetailView constructor
        /// </summary>
        public SaleReceiptCheckDetailView()
        {
            InitializeComponent();
            // Files that keep the splitter positions between runs; they are written on closing and
            // read in OnInitDefaultLayout.
            CacheLocationInfoPath = PAMPSLBLgyTTDNc4uTc.pNmpSKBMMaWj2IKBTh6.GjBT6aGO3jj(133674);
            CacheItemLocationInfoPath = PAMPSLBLgyTTDNc4uTc.pNmpSKBMMaWj2IKBTh6.GjBT6aGO3jj(133748);
            _fiscalizationManagerFactory = new FiscalizationManagerFactory();

            _rmu = new ReceiptViewModel(this);
            receiptViewModelBindingSource.DataSource = _rmu;
            _bviewModel = new SaleDetailViewModel(this);
            bViewModelBindingSource.DataSource = _bviewModel;

            if (UserPermisionManager.HasAccess(PAMPSLBLgyTTDNc4uTc.pNmpSKBMMaWj2IKBTh6.GjBT6aGO3jj(133822)))
                lqsmItem.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
            else lqsmItem.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;

            // Keeps the layout in use at construction so it can be restored after each scan.
            _currentInputLanguache = InputLanguage.CurrentInputLanguage;
            foreach (InputLanguage lang in InputLanguage.InstalledInputLanguages)
            {
                // Picks the first installed layout whose culture name contains the configured
                // text.
                if (lang.Culture.Name.ToLower().Contains(PAMPSLBLgyTTDNc4uTc.pNmpSKBMMaWj2IKBTh6.GjBT6aGO3jj(26050)))
                {
                    _русскийInputLanguage = lang;
                    break;
                }
            }

            // The form cannot be built without that layout, because scanner input switches to it.
            if (_русскийInputLanguage == null)
                throw new Exception(PAMPSLBLgyTTDNc4uTc.pNmpSKBMMaWj2IKBTh6.GjBT6aGO3jj(26058));

            // A failed raw input registration is shown to the user and the form still opens, but
            // scanner detection then does not work.
            try
            {
                CreateRawInput();
            }
            catch (Exception ex)
            {
                ex.ShowError();
            }

            // Each grid is wrapped with its own key, so the grids keep separate settings.
            new BelriRa.Helpers.GridControlLayoutSaver(gridView1, PAMPSLBLgyTTDNc4uTc.pNmpSKBMMaWj2IKBTh6.GjBT6aGO3jj(133884));
            new BelriRa.Helpers.GridControlLayoutSaver(gridView2, PAMPSLBLgyTTDNc4uTc.pNmpSKBMMaWj2IKBTh6.GjBT6aGO3jj(133952));
            new BelriRa.Helpers.GridControlLayoutSaver(gridView3, PAMPSLBLgyTTDNc4uTc.pNmpSKBMMaWj2IKBTh6.GjBT6aGO3jj(134020));


            var fiscalizationManagerFactory = new FiscalizationManagerFactory();
            if (fiscalizationManagerFactory.IsFiscalizationEnabled)
                eposCheck.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
            else
                eposCheck.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;

            OnInitList();

            OnInitDefaultLayout();

            // Groups the user has no rights for are hidden. Groups the user may use keep their
            // designer visibility.
            if (!UserPermisionManager.HasAccess(PAMPSLBLgyTTDNc4uTc.pNmpSKBMMaWj2IKBTh6.GjBT6aGO3jj(113880)))
                layoutControlGroup5.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;

            if (!UserPermisionManager.HasAccess(PAMPSLBLgyTTDNc4uTc.pNmpSKBMMaWj2IKBTh6.GjBT6aGO3jj(113800)))
                layoutControlGroup6.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
        }

        void OnInitDefaultLayout()
        {
            // Positions are restored only when the file exists, so the first run keeps the
            // designer layout.
            if (File.Exists(CacheLocationInfoPath))
                splitterItem1.Location = FileManager.Load<System.Drawing.Point>(CacheLocationInfoPath, false);

            if (File.Exists(CacheItemLocationInfoPath))
                splitterItem2.Location = FileManager.Load<System.Drawing.Point>(CacheItemLocationInfoPath, false);
        }
        void OnInitList()
        {
            // Sets an empty item list and raises change notifications so bound controls drop the
            // old rows, then resets the receipt and the buttons.
            _bviewModel.Items = new List<SaleItemModel>();
            _bviewModel.RaisePropertyChanged(PAMPSLBLgyTTDNc4uTc.pNmpSKBMMaWj2IKBTh6.GjBT6aGO3jj(50880));
            _bviewModel.RaisePropertyChanged(PAMPSLBLgyTTDNc4uTc.pNmpSKBMMaWj2IKBTh6.GjBT6aGO3jj(125742));
            _bviewModel.RaisePropertyChanged(PAMPSLBLgyTTDNc4uTc.pNmpSKBMMaWj2IKBTh6.GjBT6aGO3jj(125770));

            _rmu.Reset();
            UpdateBtnState();
        }

        #region raw

        void CreateRawInput()
        {
            // Registration needs the window handle, so reading Handle creates it here if it does
            // not exist yet.
            rawinput = new RawInput(Handle);
            rawinput.KeyPressed += Rawinput_KeyPressed;
        }

        /// <summary>
        /// Only detaches the handler; the RawInput object itself is left as it is.
        /// </summary>
        void DestroyRawInput()
        {
            if (rawinput != null)
                rawinput.KeyPressed -= Rawinput_KeyPressed;
        }

        private void Rawinput_KeyPressed(object sender, InputEventArg e)
        {
            // Marks input as scanner input when either the raw source or the device name matches
            // the configured barcode device; the flag is shared through AppConfigManager, so
            // Barcode_Char and GridView1_KeyDown read the value set by the latest raw key event.
            AppConfigManager.InputFromBarcodeDevice = AppConfigManager.Model.BarcodeDeviceName == e.KeyPressEvent.Source || AppConfigManager.Model.BarcodeDeviceName == e.KeyPressEvent.DeviceName;

            // Switches the keyboard layout only once per scan: _isRus stays true until Enter ends
            // the barcode, and virtual key 13 (Enter) is excluded so the terminating key does not
            // start a new switch.
            if (AppConfigManager.InputFromBarcodeDevice && !_isRus && _русскийInputLanguage != null && e.KeyPressEvent.VKey != 13)
            {
                _isRus = true;
                InputLanguage.CurrentInputLanguage = _русскийInputLanguage;
            }

            // Scanner keystrokes are redirected to the search box so the characters reach
            // Barcode_Char there, whatever control had focus.
            if (AppConfigManager.InputFromBarcodeDevice && !searchRestControl.Focused)
                searchRestControl.Focus();
        }

        #endregion

        #region barcode

        /// <summary>
        /// Collects scanner characters into _barcode until a carriage return, then runs the search.
        /// Keyboard input leaves the characters to the editor and clears any partial buffer.
        /// </summary>
        void Barcode_Char(object sender, KeyPressEventArgs e)
        {
            if (AppConfigManager.InputFromBarcodeDevice)
            {
                // Scanner characters are swallowed so they are not typed into the focused editor
                // as well as collected.
                e.Handled = true;

                if (e.KeyChar != '\r')
                {
                    _barcode += e.KeyChar.ToString();
                    return;
                }

                if (e.KeyChar == '\r')
                {
                    // Restores the layout captured at construction, undoing the switch made in
                    // Rawinput_KeyPressed.
                    InputLanguage.CurrentInputLanguage = _currentInputLanguache;

                    // A scanned package QR link is reduced to its code before the search; any
                    // other text is searched as scanned.
#if LEFTOUT // MELDEVIOManager's package QR link helpers exist in no file
                    if (MELDEVIOManager.CheckPackQrCodeUrl(_barcode))
                        _barcode = MELDEVIOManager.GetCodeFromUrl(_barcode);
#endif

                    _bviewModel.SetCheckedByLabel(_barcode);

                    // Clearing the buffer and the flag together lets the next scan start from an
                    // empty string and switch the layout again.
                    _barcode = string.Empty;
                    _isRus = false;
                }
            }
            else
            {
                _barcode = string.Empty;
            }
        }

        #endregion

        #endregion

        #region event

        private void SaleReceiptCheckDetailView_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // A failure to save positions is shown to the user but does not stop the close or
                // skip the raw input cleanup.
                SavelocationInfos();
            }
            catch (Exception ex)
            {
                ex.ShowError();
            }

            DestroyRawInput();
        }

        void SavelocationInfos()
        {
            FileManager.SaveToFile(CacheItemLocationInfoPath, splitterItem2.Location, false);
            FileManager.SaveToFile(CacheLocationInfoPath, splitterItem1.Location, false);
        }

        void AddItemsForCheck()
        {
            // A sale whose receipt is not Done is saved first by clicking the save button, so
            // quantities change on a stored sale.
            if (_bviewModel.Model.ReceiptState != SaleState.Close)
                btnSaveForeignApt.PerformClick();

            foreach (var item in _bviewModel.ItemsForCheck)
            {
                _bviewModel.SetChecked(item.Id, true);
            }
        }

        void AddFocusedItem()
        {
            SaleItemModel selectItem = (SaleItemModel)gridView2.GetFocusedRow();
            if (selectItem == null)
                return;

            if (_bviewModel.Model.ReceiptState != SaleState.Close)
                btnSaveForeignApt.PerformClick();

            // The state is captured before the change so a state transition caused by
            // SetChecked can be detected and the format button triggered.
            SaleState currentState = _bviewModel.Model.ReceiptState;

            _bviewModel.SetChecked(selectItem.Id, true);
            if (fConstructor.Checked)
                searchRestControl.Focus();

            // Only a change of receipt state refreshes the format; adding to a sale that stays in
            // the same state does not click the button.
            if (currentState != _bviewModel.Model.ReceiptState)
                btnFormatChange.PerformClick();

            // Moves the receipt position to the last item, the one just added; an empty list
            // leaves the position alone.
            if (_bviewModel.Items.Count > 0)
                _itemPosition.Position = _bviewModel.Items.Count - 1;
        }

        private void gridView2_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                AddFocusedItem();
            }
            catch (Exception ex)
            {
                ex.ShowError();
            }
        }

        private void GridView1_KeyDown(object sender, KeyEventArgs e)
        {
            // While scanner input is active, Escape does not move focus, so a scan cannot be
            // interrupted by keys from the scanner.
            if (AppConfigManager.InputFromBarcodeDevice)
                return;

            if (e.KeyCode == Keys.Escape)
            {
                searchRestControl.Focus();
            }
        }

        private void searchRestControl_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Down)
            {
                // The suggestion list is cleared before focus moves to the sale items grid, so it
                // does not stay open.
                searchRestControl.Properties.Items.Clear();
                gridControl2.Focus();
            }
        }

        private void gridControl3_KeyDown(object sender, KeyEventArgs e)
        {
        }

        void DeleteItem()
        {
            SaleItemModel model = (SaleItemModel)gridView1.GetFocusedRow();
            if (model == null)
                return;

            // Captured before removal for the same state-transition check as in AddFocusedItem.
            SaleState currentState = _bviewModel.Model.ReceiptState;
            _bviewModel.SetChecked(model.Id, false);

            // The handle is read after the item is removed and reused as the new focus, so focus
            // stays on the same row index.
            var position = gridView1.FocusedRowHandle;

            if (currentState != _bviewModel.Model.ReceiptState)
                btnFormatChange.PerformClick();

            // When the removed row was the last one, the index equals the new count and points
            // past the end, so it steps back one row. With 3 items and focus on handle 2, 2 items
            // remain and focus moves to handle 1.
            if (_bviewModel.Items.Count == position)
            {
                position--;
            }

            gridView1.FocusedRowHandle = position;
        }

        private void gridView2_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                try
                {
                    // Deleting follows the same save-first rule as adding.
                    if (_bviewModel.Model.ReceiptState != SaleState.Close)
                        btnSaveForeignApt.PerformClick();

                    DeleteItem();
                }
                catch (Exception ex)
                {
                    ex.ShowError();
                }
            }

            if ((e.Control && e.KeyCode == Keys.M) || e.KeyCode == Keys.Multiply)
            {
                PreviewLabelFromGrid2();
            }
        }

        private void searchControl_EditValueChanged(object sender, EventArgs e)
        {
            gridView3.Focus();
        }

        private void gridControl2_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter and numpad plus add the focused item, the same as a double-click; Tab moves to
            // the receipt grid.
            if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Add)
            {
                try
                {
                    AddFocusedItem();
                }
                catch (Exception ex)
                {
                    ex.ShowError();
                }
            }

            if (e.KeyCode == Keys.Tab)
            {
                gridControl1.Focus();
            }
        }

        private void gridControl1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Tab)
            {
                gridControl2.Focus();
            }
        }

        private void _gridViewPacha_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            // Buttons are updated before the _isDisabled check, so they follow the focused sale
            // even when the list reload is skipped.
            UpdateBtnState();

            if (_isDisabled)
                return;

            try
            {
                // A finished receipt clears the item list and receipt only when it belongs to the
                // current user.
                if(_bviewModel.Model.ReceiptState == SaleState.Close)
                {
                    if (_bviewModel.Model.UserId == AppStateManager.User.Id)
                    {
                        OnInitList();
                    }
                }

                LoadFocusedSale();
            }
            catch (Exception ex)
            {
                ex.ShowError();
            }
        }

        void UpdateBtnState()
        {
            // Returns without changes when no sale is focused. States other than Done and Pending
            // leave the buttons as they were.
            SaleModel model = (SaleModel)gridView3.GetFocusedRow();
            if (model == null)
                return;

            if (model.ReceiptState == SaleState.Close)
            {
                btnSaveCheckItem.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                btnSaveForeignAptItem.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            }

            if (model.ReceiptState == SaleState.Open)
            {
                btnSaveCheckItem.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                btnSaveForeignAptItem.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
            }
        }


        #endregion
    }
}
