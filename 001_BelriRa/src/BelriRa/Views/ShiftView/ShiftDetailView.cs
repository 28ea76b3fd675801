/*
 * Shows a shift on a two-tab form and drives opening, closing, encashment and printing through one
 * ShiftDetailViewModel. The first tab is bound to the view model's Model and the second to
 * ModelByUser, through binding sources chained off shiftDetailViewModelBindingSource. Each button
 * handler runs a confirmation or input dialog, calls a view model method, and then usually reloads
 * Model with LoadModel(null) so the bound editors refresh. A 500 ms timer switches the open and
 * close buttons from IsShiftOpened. Shift settings and the cashier permission decide which tab,
 * grids and print button stay visible, and handler exceptions are shown through ShowError.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using BelriRa.Managers.Settings.Models;
using BelriRa.Properties;
using BelriRa.Helpers;
using BelriRa.Printing;
using NordaRo.Helpers;

namespace BelriRa.Views.ShiftView
{
    public class ShiftDetailView : BaseForm
    {
        /// <summary>
        /// Created in the constructor with this form passed in. Bindings and all handlers read the
        /// shift state through it.
        /// </summary>
        ShiftDetailViewModel mShiftDetailViewModel;
        /// <summary>
        /// Read once in the constructor. ShiftByUser hides the second tab, and
        /// ShowPaymentTotalByFakt adds a step when a shift is closed.
        /// </summary>
        ShiftSettingModel _settingModel;

        private System.ComponentModel.IContainer components;
        private DevExpress.XtraDataLayout.DataLayoutControl dataLayoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraEditors.TextEdit startBalanceTextEdit;
        private System.Windows.Forms.BindingSource modelBindingSource;
        private DevExpress.XtraEditors.DateEdit openDateEdit;
        private DevExpress.XtraEditors.DateEdit closeDateEdit;
        private DevExpress.XtraEditors.TextEdit openUserTextEdit;
        private DevExpress.XtraEditors.TextEdit closeUserTextEdit;
        private DevExpress.XtraEditors.TextEdit totalAmountTextEdit;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private System.Windows.Forms.BindingSource shiftDetailViewModelBindingSource;
        private DevExpress.XtraGrid.GridControl paymentsGridControl;
        private System.Windows.Forms.BindingSource paymentsBindingSource;
        private DevExpress.XtraGrid.Views.Grid.GridView paymentsGridView;
        private DevExpress.XtraGrid.Columns.GridColumn colPaymentType;
        private DevExpress.XtraGrid.Columns.GridColumn colAmount;
        /// <summary>
        /// Enabled in the designer with a 500 ms interval, and stopped in BaseForm_FormClosing.
        /// </summary>
        private System.Windows.Forms.Timer imtTimerDatetimeCheck;
        private DevExpress.XtraEditors.TextEdit commentTextEdit;
        private DevExpress.XtraEditors.TextEdit endBalanceTextEdit;
        private DevExpress.XtraEditors.TextEdit cashAmountTextEdit;
        private DevExpress.XtraGrid.Columns.GridColumn colGroup;
        private DevExpress.XtraLayout.TabbedControlGroup tabbedControlGroup1;
        private DevExpress.XtraLayout.LayoutControlGroup userTabPage;
        private DevExpress.XtraLayout.LayoutControlGroup shiftTabPage;
        private DevExpress.XtraLayout.LayoutControlItem ItemForOpenDate;
        private DevExpress.XtraLayout.LayoutControlItem ItemForOpenUser;
        private DevExpress.XtraLayout.LayoutControlItem ItemForTotalAmount;
        private DevExpress.XtraLayout.LayoutControlItem ItemForComment;
        private DevExpress.XtraLayout.LayoutControlItem ItemForCashAmount;
        private DevExpress.XtraLayout.LayoutControlItem ItemForCloseUser;
        private DevExpress.XtraLayout.LayoutControlItem ItemForCloseDate;
        private DevExpress.XtraLayout.LayoutControlItem ItemForEndBalance;
        private DevExpress.XtraLayout.SplitterItem splitterItem1;
        private DevExpress.XtraLayout.LayoutControlItem ItemForStartBalance;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraEditors.TextEdit userStartBalanceTextEdit;
        private DevExpress.XtraLayout.LayoutControlItem ItemForUserStartBalance;
        private DevExpress.XtraGrid.GridControl userPaymentsGridControl;
        private DevExpress.XtraGrid.Views.Grid.GridView userPaymentsGridView;
        private DevExpress.XtraGrid.Columns.GridColumn userColPaymentType;
        private DevExpress.XtraGrid.Columns.GridColumn userColAmount;
        private DevExpress.XtraGrid.Columns.GridColumn userColGroup;
        private DevExpress.XtraEditors.TextEdit userCashAmountTextEdit;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlItem ItemForUserCashAmount;
        private System.Windows.Forms.BindingSource userPaymentsBindingSource;
        private System.Windows.Forms.BindingSource modelByUserBindingSource;
        private DevExpress.XtraEditors.DateEdit userCloseDateEdit;
        private DevExpress.XtraEditors.DateEdit userOpenDateEdit;
        private DevExpress.XtraLayout.LayoutControlItem ItemForUserOpenDate;
        private DevExpress.XtraLayout.LayoutControlItem ItemForUserCloseDate;
        private DevExpress.XtraLayout.SimpleSeparator simpleSeparator1;
        private DevExpress.XtraLayout.SimpleSeparator simpleSeparator2;
        private DevExpress.XtraLayout.SplitterItem splitterItem2;
        private DevExpress.XtraEditors.SimpleButton printButton;
        private DevExpress.XtraEditors.SimpleButton closeShiftButton;
        private DevExpress.XtraEditors.SimpleButton OpenShiftButton;
        private DevExpress.XtraLayout.LayoutControlItem openShiftLayoutItem;
        private DevExpress.XtraLayout.LayoutControlItem closeShiftLayoutItem;
        private DevExpress.XtraLayout.LayoutControlItem printLayoutControlItem;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraLayout.SimpleSeparator simpleSeparator3;
        private DevExpress.XtraEditors.SimpleButton btnEncashmentOfCash;
        private DevExpress.XtraLayout.LayoutControlItem encashmentLayoutItem;
        private DevExpress.XtraEditors.TextEdit encashmentTextEdit;
        private DevExpress.XtraLayout.LayoutControlItem ItemForEncashment;
        private DevExpress.XtraEditors.TextEdit userEncashmentTextEdit;
        private DevExpress.XtraLayout.LayoutControlItem ItemForUserEncashment;

        public ShiftDetailView()
        {
            InitializeComponent();
            mShiftDetailViewModel = new ShiftDetailViewModel(this);

            // Replaces the design-time type with the live instance. modelBindingSource and
            // modelByUserBindingSource take their data from this source through the DataMembers
            // "Model" and "ModelByUser", so every bound editor and both grids follow it.
            shiftDetailViewModelBindingSource.DataSource = mShiftDetailViewModel;

            // Sets both buttons from the permission alone. The timer later narrows this by shift
            // state.
            UpdateControlPermissions();
            _settingModel = AppSettingsManager.Manager.GetShiftSettings();
            // Index 1 is userTabPage and index 0 is shiftTabPage, following the TabPages.AddRange
            // order in InitializeComponent. Reordering that call would change which page gets
            // hidden.
            if (_settingModel.ShiftByUser)
            {
                tabbedControlGroup1.TabPages[1].Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                tabbedControlGroup1.TabPages[0].Text = Resources.ShiftDetailView_ShiftDetailView_Смена;
            }

            // layoutControlItem5 hosts paymentsGridControl and layoutControlItem2 hosts
            // userPaymentsGridControl, so users without the cashier permission see neither payment
            // grid nor the print button.
            if (!UserPermisionManager.HasAccess(Constants.PERMISSION_KASSIR))
            {
                printLayoutControlItem.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                layoutControlItem5.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                layoutControlItem2.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            }
        }

        private void UpdateControlPermissions()
        {
            OpenShiftButton.Enabled = UserPermisionManager.HasAccess(Constants.PERMISSION_OPEN_CLOSE_SHIFT);
            closeShiftButton.Enabled = UserPermisionManager.HasAccess(Constants.PERMISSION_OPEN_CLOSE_SHIFT);
        }

        /// <summary>
        /// When the user has the permission, exactly one of the two buttons is enabled, for example
        /// Close only while a shift is open. Without the permission nothing changes here, so both
        /// buttons stay disabled from UpdateControlPermissions.
        /// </summary>
        private void tmrTimerDatetimeCheck_Tick(object sender, EventArgs e)
        {
            if (mShiftDetailViewModel == null)
                return;

            if (UserPermisionManager.HasAccess(Constants.PERMISSION_OPEN_CLOSE_SHIFT))
            {
                OpenShiftButton.Enabled = !mShiftDetailViewModel.IsShiftOpened;
                closeShiftButton.Enabled = mShiftDetailViewModel.IsShiftOpened;
            }
        }

        private void OnShown(object sender, EventArgs e)
        {
            try
            {
                // If this load throws, LoadShiftByUser is skipped and only the error is shown.
                mShiftDetailViewModel.LoadModel(null);
                mShiftDetailViewModel.LoadShiftByUser();
            }
            catch (Exception ex)
            {
                ex.ShowError();
            }
        }

        private void OpenShiftButton_Click(object sender, EventArgs e)
        {
            try
            {
                // Answering anything but Yes returns before any dialog or reload.
                if (XtraMessageBoxHelper.ShowQuestion(Resources.ShiftDetailView_OpenShiftButton_Click_Конечно, Resources.ShiftDetailView_OpenShiftButton_Click_Подтверждение) != DialogResult.Yes) return;

                var shiftOpenDetailView = new ShiftOpenDetailView(mShiftDetailViewModel.Model);
                // OpenShift runs only if the open dialog, which received the current Model,
                // returns OK.
                if (shiftOpenDetailView.ShowDialog() == DialogResult.OK)
                {
                    mShiftDetailViewModel.OpenShift();
                    XtraMessageBoxHelper.ShowInfo(Resources.ShiftDetailView_OpenShiftButton_Click_Смена_открыта, null);
                }

                // Reloads on both the OK and the cancel path, so the form always reflects the
                // stored shift.
                mShiftDetailViewModel.LoadModel(null);
            }
            catch (Exception exception)
            {
                exception.ShowError();
            }
        }

        private void closeShiftButton_Click(object sender, EventArgs e)
        {
            try
            {
                if (XtraMessageBoxHelper.ShowQuestion(Resources.ShiftDetailView_closeShiftButton_Click_, Resources.ShiftDetailView_OpenShiftButton_Click_Подтверждение) != DialogResult.Yes) return;

                // Runs before the close dialog. If it throws, the catch block reloads and shows
                // the error, and no dialog appears.
                mShiftDetailViewModel.CheckForClose();
                var shiftPaymentsDetailView = new ShiftCloseDetailView(mShiftDetailViewModel.Model);
                if (shiftPaymentsDetailView.ShowDialog() == DialogResult.OK)
                {
                    // In this mode a third dialog keyed by Model.Id must return OK, or the handler
                    // returns without closing the shift. CloseShift runs before CommitChanges
                    // saves the counted amounts.
                    if (_settingModel.ShowPaymentTotalByFakt)
                    {
                        ShiftUserAmountForm shiftUserAmountForm = new ShiftUserAmountForm(mShiftDetailViewModel.Model.Id);
                        if (shiftUserAmountForm.ShowDialog() != DialogResult.OK)
                        {
                            return;
                        }

                        mShiftDetailViewModel.CloseShift();
                        shiftUserAmountForm.CommitChanges();
                        mShiftDetailViewModel.LoadModel(null);
                    }
                    else
                    {
                        mShiftDetailViewModel.CloseShift();
                        mShiftDetailViewModel.LoadModel(null);
                    }

                    // Prints from the Model just reloaded after closing.
                    if (UserPermisionManager.HasAccess(Constants.PERMISSION_KASSIR))
                    {
                        ReceiptPrinter.PrintShiftReport(mShiftDetailViewModel.Model);
                    }

                    XtraMessageBoxHelper.ShowInfo(Resources.ShiftDetailView_OpenShiftButton_Click_Смена_закрыта, null);
                }
            }
            catch (Exception exception)
            {
                // Reloads before showing the error so the form does not keep state from a partly
                // finished close.
                mShiftDetailViewModel.LoadModel(null);
                exception.ShowError();
            }
        }

        /// <summary>
        /// Click handler of printButton. The selected tab chooses the report: index 0 reloads Model
        /// and prints the shift report, and index 1 reloads ModelByUser and prints the
        /// SalesByUserPrint panel.
        /// </summary>
        private void UpdateView(object sender, EventArgs e)
        {
            try
            {
                if (tabbedControlGroup1.SelectedTabPageIndex == 0)
                {
                    mShiftDetailViewModel.LoadModel(null);
                    ReceiptPrinter.PrintShiftReport(mShiftDetailViewModel.Model);
                }

                if (tabbedControlGroup1.SelectedTabPageIndex == 1)
                {
                    mShiftDetailViewModel.LoadShiftByUser();
                    ReceiptPrinter.PrintPanel(new SalesByUserPrint(mShiftDetailViewModel.ModelByUser).MainPanel);
                }
            }
            catch (Exception exception)
            {
                exception.ShowError();
            }
        }

        private void BaseForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Stops the ticks so that Tick does not set button states while the form is closing.
            imtTimerDatetimeCheck.Stop();
        }

        private void btnEncashmentOfCash_Click(object sender, EventArgs e)
        {
            try
            {
                var encashmentAmountInputForm = new EncashmentAmountInputForm();
                // The entered Amount is saved and Model reloaded only on OK. A cancelled dialog
                // changes nothing.
                if (encashmentAmountInputForm.ShowDialog() == DialogResult.OK)
                {
                    mShiftDetailViewModel.SaveIncashment(encashmentAmountInputForm.Amount);
                    mShiftDetailViewModel.LoadModel(null);
                }
            }
            catch (Exception exception)
            {
                exception.ShowError();
            }
        }

        protected override void Dispose(bool disposing)
        {
            // components owns the binding sources and the timer, because they were constructed
            // with it, so they are disposed here.
            if (disposing && (components != null)) components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout. BeginInit and EndInit bracket the setup so each component applies its
        /// properties together. All editors are read-only, both grids group and sort by GroupName
        /// ascending with an N2 Amount sum in the footer, and the form's Text is bound to the view
        /// model's DisplayText.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ShiftDetailView));
            DevExpress.XtraGrid.GridLevelNode gridLevelNode1 = new DevExpress.XtraGrid.GridLevelNode();
            DevExpress.XtraGrid.GridLevelNode gridLevelNode2 = new DevExpress.XtraGrid.GridLevelNode();
            dataLayoutControl1 = new DevExpress.XtraDataLayout.DataLayoutControl();
            userEncashmentTextEdit = new DevExpress.XtraEditors.TextEdit();
            modelBindingSource = new System.Windows.Forms.BindingSource(components);
            shiftDetailViewModelBindingSource = new System.Windows.Forms.BindingSource(components);
            btnEncashmentOfCash = new DevExpress.XtraEditors.SimpleButton();
            printButton = new DevExpress.XtraEditors.SimpleButton();
            closeShiftButton = new DevExpress.XtraEditors.SimpleButton();
            OpenShiftButton = new DevExpress.XtraEditors.SimpleButton();
            userCloseDateEdit = new DevExpress.XtraEditors.DateEdit();
            userOpenDateEdit = new DevExpress.XtraEditors.DateEdit();
            userPaymentsGridControl = new DevExpress.XtraGrid.GridControl();
            userPaymentsBindingSource = new System.Windows.Forms.BindingSource(components);
            modelByUserBindingSource = new System.Windows.Forms.BindingSource(components);
            userPaymentsGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            userColPaymentType = new DevExpress.XtraGrid.Columns.GridColumn();
            userColAmount = new DevExpress.XtraGrid.Columns.GridColumn();
            userColGroup = new DevExpress.XtraGrid.Columns.GridColumn();
            userCashAmountTextEdit = new DevExpress.XtraEditors.TextEdit();
            userStartBalanceTextEdit = new DevExpress.XtraEditors.TextEdit();
            paymentsGridControl = new DevExpress.XtraGrid.GridControl();
            paymentsBindingSource = new System.Windows.Forms.BindingSource(components);
            paymentsGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            colPaymentType = new DevExpress.XtraGrid.Columns.GridColumn();
            colAmount = new DevExpress.XtraGrid.Columns.GridColumn();
            colGroup = new DevExpress.XtraGrid.Columns.GridColumn();
            startBalanceTextEdit = new DevExpress.XtraEditors.TextEdit();
            openDateEdit = new DevExpress.XtraEditors.DateEdit();
            closeDateEdit = new DevExpress.XtraEditors.DateEdit();
            openUserTextEdit = new DevExpress.XtraEditors.TextEdit();
            closeUserTextEdit = new DevExpress.XtraEditors.TextEdit();
            totalAmountTextEdit = new DevExpress.XtraEditors.TextEdit();
            commentTextEdit = new DevExpress.XtraEditors.TextEdit();
            encashmentTextEdit = new DevExpress.XtraEditors.TextEdit();
            endBalanceTextEdit = new DevExpress.XtraEditors.TextEdit();
            cashAmountTextEdit = new DevExpress.XtraEditors.TextEdit();
            Root = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            tabbedControlGroup1 = new DevExpress.XtraLayout.TabbedControlGroup();
            userTabPage = new DevExpress.XtraLayout.LayoutControlGroup();
            ItemForUserStartBalance = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            ItemForUserCashAmount = new DevExpress.XtraLayout.LayoutControlItem();
            ItemForUserOpenDate = new DevExpress.XtraLayout.LayoutControlItem();
            ItemForUserCloseDate = new DevExpress.XtraLayout.LayoutControlItem();
            simpleSeparator2 = new DevExpress.XtraLayout.SimpleSeparator();
            splitterItem2 = new DevExpress.XtraLayout.SplitterItem();
            ItemForUserEncashment = new DevExpress.XtraLayout.LayoutControlItem();
            shiftTabPage = new DevExpress.XtraLayout.LayoutControlGroup();
            ItemForOpenDate = new DevExpress.XtraLayout.LayoutControlItem();
            ItemForOpenUser = new DevExpress.XtraLayout.LayoutControlItem();
            ItemForTotalAmount = new DevExpress.XtraLayout.LayoutControlItem();
            ItemForCashAmount = new DevExpress.XtraLayout.LayoutControlItem();
            ItemForCloseUser = new DevExpress.XtraLayout.LayoutControlItem();
            ItemForCloseDate = new DevExpress.XtraLayout.LayoutControlItem();
            ItemForEndBalance = new DevExpress.XtraLayout.LayoutControlItem();
            splitterItem1 = new DevExpress.XtraLayout.SplitterItem();
            ItemForStartBalance = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            simpleSeparator1 = new DevExpress.XtraLayout.SimpleSeparator();
            ItemForEncashment = new DevExpress.XtraLayout.LayoutControlItem();
            ItemForComment = new DevExpress.XtraLayout.LayoutControlItem();
            closeShiftLayoutItem = new DevExpress.XtraLayout.LayoutControlItem();
            openShiftLayoutItem = new DevExpress.XtraLayout.LayoutControlItem();
            simpleSeparator3 = new DevExpress.XtraLayout.SimpleSeparator();
            printLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            encashmentLayoutItem = new DevExpress.XtraLayout.LayoutControlItem();
            emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            imtTimerDatetimeCheck = new System.Windows.Forms.Timer(components);
            ((System.ComponentModel.ISupportInitialize)dataLayoutControl1).BeginInit();
            dataLayoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)userEncashmentTextEdit.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)modelBindingSource).BeginInit();
            ((System.ComponentModel.ISupportInitialize)shiftDetailViewModelBindingSource).BeginInit();
            ((System.ComponentModel.ISupportInitialize)userCloseDateEdit.Properties.CalendarTimeProperties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)userCloseDateEdit.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)userOpenDateEdit.Properties.CalendarTimeProperties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)userOpenDateEdit.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)userPaymentsGridControl).BeginInit();
            ((System.ComponentModel.ISupportInitialize)userPaymentsBindingSource).BeginInit();
            ((System.ComponentModel.ISupportInitialize)modelByUserBindingSource).BeginInit();
            ((System.ComponentModel.ISupportInitialize)userPaymentsGridView).BeginInit();
            ((System.ComponentModel.ISupportInitialize)userCashAmountTextEdit.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)userStartBalanceTextEdit.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)paymentsGridControl).BeginInit();
            ((System.ComponentModel.ISupportInitialize)paymentsBindingSource).BeginInit();
            ((System.ComponentModel.ISupportInitialize)paymentsGridView).BeginInit();
            ((System.ComponentModel.ISupportInitialize)startBalanceTextEdit.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)openDateEdit.Properties.CalendarTimeProperties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)openDateEdit.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)closeDateEdit.Properties.CalendarTimeProperties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)closeDateEdit.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)openUserTextEdit.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)closeUserTextEdit.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)totalAmountTextEdit.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)commentTextEdit.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)encashmentTextEdit.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)endBalanceTextEdit.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)cashAmountTextEdit.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)Root).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)tabbedControlGroup1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)userTabPage).BeginInit();
            ((System.ComponentModel.ISupportInitialize)ItemForUserStartBalance).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)ItemForUserCashAmount).BeginInit();
            ((System.ComponentModel.ISupportInitialize)ItemForUserOpenDate).BeginInit();
            ((System.ComponentModel.ISupportInitialize)ItemForUserCloseDate).BeginInit();
            ((System.ComponentModel.ISupportInitialize)simpleSeparator2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)splitterItem2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)ItemForUserEncashment).BeginInit();
            ((System.ComponentModel.ISupportInitialize)shiftTabPage).BeginInit();
            ((System.ComponentModel.ISupportInitialize)ItemForOpenDate).BeginInit();
            ((System.ComponentModel.ISupportInitialize)ItemForOpenUser).BeginInit();
            ((System.ComponentModel.ISupportInitialize)ItemForTotalAmount).BeginInit();
            ((System.ComponentModel.ISupportInitialize)ItemForCashAmount).BeginInit();
            ((System.ComponentModel.ISupportInitialize)ItemForCloseUser).BeginInit();
            ((System.ComponentModel.ISupportInitialize)ItemForCloseDate).BeginInit();
            ((System.ComponentModel.ISupportInitialize)ItemForEndBalance).BeginInit();
            ((System.ComponentModel.ISupportInitialize)splitterItem1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)ItemForStartBalance).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem5).BeginInit();
            ((System.ComponentModel.ISupportInitialize)simpleSeparator1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)ItemForEncashment).BeginInit();
            ((System.ComponentModel.ISupportInitialize)ItemForComment).BeginInit();
            ((System.ComponentModel.ISupportInitialize)closeShiftLayoutItem).BeginInit();
            ((System.ComponentModel.ISupportInitialize)openShiftLayoutItem).BeginInit();
            ((System.ComponentModel.ISupportInitialize)simpleSeparator3).BeginInit();
            ((System.ComponentModel.ISupportInitialize)printLayoutControlItem).BeginInit();
            ((System.ComponentModel.ISupportInitialize)encashmentLayoutItem).BeginInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem1).BeginInit();
            SuspendLayout();
            // 
            // dataLayoutControl1
            // 
            dataLayoutControl1.Controls.Add(userEncashmentTextEdit);
            dataLayoutControl1.Controls.Add(btnEncashmentOfCash);
            dataLayoutControl1.Controls.Add(printButton);
            dataLayoutControl1.Controls.Add(closeShiftButton);
            dataLayoutControl1.Controls.Add(OpenShiftButton);
            dataLayoutControl1.Controls.Add(userCloseDateEdit);
            dataLayoutControl1.Controls.Add(userOpenDateEdit);
            dataLayoutControl1.Controls.Add(userPaymentsGridControl);
            dataLayoutControl1.Controls.Add(userCashAmountTextEdit);
            dataLayoutControl1.Controls.Add(userStartBalanceTextEdit);
            dataLayoutControl1.Controls.Add(paymentsGridControl);
            dataLayoutControl1.Controls.Add(startBalanceTextEdit);
            dataLayoutControl1.Controls.Add(openDateEdit);
            dataLayoutControl1.Controls.Add(closeDateEdit);
            dataLayoutControl1.Controls.Add(openUserTextEdit);
            dataLayoutControl1.Controls.Add(closeUserTextEdit);
            dataLayoutControl1.Controls.Add(totalAmountTextEdit);
            dataLayoutControl1.Controls.Add(commentTextEdit);
            dataLayoutControl1.Controls.Add(encashmentTextEdit);
            dataLayoutControl1.Controls.Add(endBalanceTextEdit);
            dataLayoutControl1.Controls.Add(cashAmountTextEdit);
            dataLayoutControl1.DataSource = modelBindingSource;
            dataLayoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            dataLayoutControl1.Location = new System.Drawing.Point(0, 0);
            dataLayoutControl1.Margin = new System.Windows.Forms.Padding(4);
            dataLayoutControl1.Name = "dataLayoutControl1";
            dataLayoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(1150, 205, 650, 400);
            dataLayoutControl1.Root = Root;
            dataLayoutControl1.Size = new System.Drawing.Size(763, 571);
            dataLayoutControl1.TabIndex = 0;
            dataLayoutControl1.Text = "dataLayoutControl1";
            // 
            // userEncashmentTextEdit
            // 
            userEncashmentTextEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", modelBindingSource, "Encashment", true));
            userEncashmentTextEdit.Location = new System.Drawing.Point(544, 134);
            userEncashmentTextEdit.Name = "userEncashmentTextEdit";
            userEncashmentTextEdit.Properties.Appearance.Options.UseTextOptions = true;
            userEncashmentTextEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            userEncashmentTextEdit.Properties.DisplayFormat.FormatString = "N2";
            userEncashmentTextEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            userEncashmentTextEdit.Properties.Mask.UseMaskAsDisplayFormat = true;
            userEncashmentTextEdit.Properties.ReadOnly = true;
            userEncashmentTextEdit.Size = new System.Drawing.Size(212, 26);
            userEncashmentTextEdit.StyleController = dataLayoutControl1;
            userEncashmentTextEdit.TabIndex = 23;
            // 
            // modelBindingSource
            // 
            modelBindingSource.DataMember = "Model";
            modelBindingSource.DataSource = shiftDetailViewModelBindingSource;
            // 
            // shiftDetailViewModelBindingSource
            // 
            shiftDetailViewModelBindingSource.DataSource = typeof(ShiftDetailViewModel);
            // 
            // btnEncashmentOfCash
            // 
            btnEncashmentOfCash.ImageOptions.Image = (System.Drawing.Image)resources.GetObject("btnEncashmentOfCash.ImageOptions.Image");
            btnEncashmentOfCash.Location = new System.Drawing.Point(641, 2);
            btnEncashmentOfCash.MaximumSize = new System.Drawing.Size(120, 0);
            btnEncashmentOfCash.MinimumSize = new System.Drawing.Size(120, 0);
            btnEncashmentOfCash.Name = "btnEncashmentOfCash";
            btnEncashmentOfCash.Size = new System.Drawing.Size(120, 24);
            btnEncashmentOfCash.StyleController = dataLayoutControl1;
            btnEncashmentOfCash.TabIndex = 22;
            btnEncashmentOfCash.Text = "Инкассация";
            btnEncashmentOfCash.Click += new System.EventHandler(btnEncashmentOfCash_Click);
            // 
            // printButton
            // 
            printButton.ImageOptions.Image = (System.Drawing.Image)resources.GetObject("printButton.ImageOptions.Image");
            printButton.Location = new System.Drawing.Point(250, 2);
            printButton.MaximumSize = new System.Drawing.Size(120, 0);
            printButton.MinimumSize = new System.Drawing.Size(120, 0);
            printButton.Name = "printButton";
            printButton.Size = new System.Drawing.Size(120, 24);
            printButton.StyleController = dataLayoutControl1;
            printButton.TabIndex = 22;
            printButton.Text = "Печать";
            printButton.Click += new System.EventHandler(UpdateView);
            // 
            // closeShiftButton
            // 
            closeShiftButton.ImageOptions.Image = (System.Drawing.Image)resources.GetObject("closeShiftButton.ImageOptions.Image");
            closeShiftButton.Location = new System.Drawing.Point(126, 2);
            closeShiftButton.MaximumSize = new System.Drawing.Size(120, 0);
            closeShiftButton.MinimumSize = new System.Drawing.Size(120, 0);
            closeShiftButton.Name = "closeShiftButton";
            closeShiftButton.Size = new System.Drawing.Size(120, 24);
            closeShiftButton.StyleController = dataLayoutControl1;
            closeShiftButton.TabIndex = 21;
            closeShiftButton.Text = "Закрыть смену";
            closeShiftButton.Click += new System.EventHandler(closeShiftButton_Click);
            // 
            // OpenShiftButton
            // 
            OpenShiftButton.ImageOptions.Image = (System.Drawing.Image)resources.GetObject("OpenShiftButton.ImageOptions.Image");
            OpenShiftButton.Location = new System.Drawing.Point(2, 2);
            OpenShiftButton.MaximumSize = new System.Drawing.Size(120, 0);
            OpenShiftButton.MinimumSize = new System.Drawing.Size(120, 0);
            OpenShiftButton.Name = "OpenShiftButton";
            OpenShiftButton.Size = new System.Drawing.Size(120, 24);
            OpenShiftButton.StyleController = dataLayoutControl1;
            OpenShiftButton.TabIndex = 20;
            OpenShiftButton.Text = "Открыть смену";
            OpenShiftButton.Click += new System.EventHandler(OpenShiftButton_Click);
            // 
            // userCloseDateEdit
            // 
            userCloseDateEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", modelBindingSource, "CloseDateTime", true));
            userCloseDateEdit.EditValue = null;
            userCloseDateEdit.Location = new System.Drawing.Point(544, 104);
            userCloseDateEdit.Margin = new System.Windows.Forms.Padding(4);
            userCloseDateEdit.Name = "userCloseDateEdit";
            userCloseDateEdit.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            userCloseDateEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            userCloseDateEdit.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            userCloseDateEdit.Properties.DisplayFormat.FormatString = "dd.MM.yyyy HH:mm";
            userCloseDateEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            userCloseDateEdit.Properties.ReadOnly = true;
            userCloseDateEdit.Size = new System.Drawing.Size(212, 26);
            userCloseDateEdit.StyleController = dataLayoutControl1;
            userCloseDateEdit.TabIndex = 19;
            // 
            // userOpenDateEdit
            // 
            userOpenDateEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", modelBindingSource, "OpenDateTime", true));
            userOpenDateEdit.EditValue = null;
            userOpenDateEdit.Location = new System.Drawing.Point(158, 104);
            userOpenDateEdit.Margin = new System.Windows.Forms.Padding(4);
            userOpenDateEdit.Name = "userOpenDateEdit";
            userOpenDateEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            userOpenDateEdit.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            userOpenDateEdit.Properties.DisplayFormat.FormatString = "dd.MM.yyyy HH:mm";
            userOpenDateEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            userOpenDateEdit.Properties.ReadOnly = true;
            userOpenDateEdit.Size = new System.Drawing.Size(221, 26);
            userOpenDateEdit.StyleController = dataLayoutControl1;
            userOpenDateEdit.TabIndex = 18;
            // 
            // userPaymentsGridControl
            // 
            userPaymentsGridControl.DataSource = userPaymentsBindingSource;
            userPaymentsGridControl.EmbeddedNavigator.Margin = new System.Windows.Forms.Padding(6);
            gridLevelNode1.RelationName = "Level1";
            userPaymentsGridControl.LevelTree.Nodes.AddRange(new DevExpress.XtraGrid.GridLevelNode[] { gridLevelNode1 });
            userPaymentsGridControl.Location = new System.Drawing.Point(7, 165);
            userPaymentsGridControl.MainView = userPaymentsGridView;
            userPaymentsGridControl.Margin = new System.Windows.Forms.Padding(4);
            userPaymentsGridControl.Name = "userPaymentsGridControl";
            userPaymentsGridControl.Size = new System.Drawing.Size(749, 399);
            userPaymentsGridControl.TabIndex = 17;
            userPaymentsGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { userPaymentsGridView });
            // 
            // userPaymentsBindingSource
            // 
            userPaymentsBindingSource.DataMember = "ShiftPaymentModels";
            userPaymentsBindingSource.DataSource = modelByUserBindingSource;
            // 
            // modelByUserBindingSource
            // 
            modelByUserBindingSource.DataMember = "ModelByUser";
            modelByUserBindingSource.DataSource = shiftDetailViewModelBindingSource;
            // 
            // userPaymentsGridView
            // 
            userPaymentsGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { userColPaymentType, userColAmount, userColGroup });
            userPaymentsGridView.DetailHeight = 512;
            userPaymentsGridView.GridControl = userPaymentsGridControl;
            userPaymentsGridView.GroupCount = 1;
            userPaymentsGridView.GroupFormat = "[#image]{1} {2}";
            userPaymentsGridView.Name = "userPaymentsGridView";
            userPaymentsGridView.OptionsBehavior.AllowIncrementalSearch = true;
            userPaymentsGridView.OptionsBehavior.AutoExpandAllGroups = true;
            userPaymentsGridView.OptionsBehavior.Editable = false;
            userPaymentsGridView.OptionsBehavior.ReadOnly = true;
            userPaymentsGridView.OptionsView.ShowFooter = true;
            userPaymentsGridView.OptionsView.ShowGroupExpandCollapseButtons = false;
            userPaymentsGridView.OptionsView.ShowGroupPanel = false;
            userPaymentsGridView.OptionsView.ShowIndicator = false;
            userPaymentsGridView.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] { new DevExpress.XtraGrid.Columns.GridColumnSortInfo(userColGroup, DevExpress.Data.ColumnSortOrder.Ascending) });
            // 
            // userColPaymentType
            // 
            userColPaymentType.FieldName = "PaymentType";
            userColPaymentType.MinWidth = 30;
            userColPaymentType.Name = "userColPaymentType";
            userColPaymentType.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] { new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Count, "PaymentTypeName", "{0}") });
            userColPaymentType.Visible = true;
            userColPaymentType.VisibleIndex = 0;
            userColPaymentType.Width = 112;
            // 
            // userColAmount
            // 
            userColAmount.DisplayFormat.FormatString = "N2";
            userColAmount.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            userColAmount.FieldName = "Amount";
            userColAmount.MinWidth = 30;
            userColAmount.Name = "userColAmount";
            userColAmount.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] { new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "Amount", "{0:n2}") });
            userColAmount.Visible = true;
            userColAmount.VisibleIndex = 1;
            userColAmount.Width = 112;
            // 
            // userColGroup
            // 
            userColGroup.FieldName = "GroupName";
            userColGroup.Name = "userColGroup";
            userColGroup.Visible = true;
            userColGroup.VisibleIndex = 2;
            // 
            // userCashAmountTextEdit
            // 
            userCashAmountTextEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", modelByUserBindingSource, "CashAmount", true));
            userCashAmountTextEdit.Location = new System.Drawing.Point(544, 74);
            userCashAmountTextEdit.Margin = new System.Windows.Forms.Padding(4);
            userCashAmountTextEdit.Name = "userCashAmountTextEdit";
            userCashAmountTextEdit.Properties.Appearance.Options.UseTextOptions = true;
            userCashAmountTextEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            userCashAmountTextEdit.Properties.Mask.UseMaskAsDisplayFormat = true;
            userCashAmountTextEdit.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.NumericMaskManager));
            userCashAmountTextEdit.Properties.MaskSettings.Set("mask", "n2");
            userCashAmountTextEdit.Properties.ReadOnly = true;
            userCashAmountTextEdit.Size = new System.Drawing.Size(212, 26);
            userCashAmountTextEdit.StyleController = dataLayoutControl1;
            userCashAmountTextEdit.TabIndex = 16;
            // 
            // userStartBalanceTextEdit
            // 
            userStartBalanceTextEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", modelBindingSource, "BeginAmountInCash", true));
            userStartBalanceTextEdit.Location = new System.Drawing.Point(158, 74);
            userStartBalanceTextEdit.Margin = new System.Windows.Forms.Padding(4);
            userStartBalanceTextEdit.Name = "userStartBalanceTextEdit";
            userStartBalanceTextEdit.Properties.Appearance.Options.UseTextOptions = true;
            userStartBalanceTextEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            userStartBalanceTextEdit.Properties.Mask.UseMaskAsDisplayFormat = true;
            userStartBalanceTextEdit.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.NumericMaskManager));
            userStartBalanceTextEdit.Properties.MaskSettings.Set("mask", "n2");
            userStartBalanceTextEdit.Properties.ReadOnly = true;
            userStartBalanceTextEdit.Size = new System.Drawing.Size(221, 26);
            userStartBalanceTextEdit.StyleController = dataLayoutControl1;
            userStartBalanceTextEdit.TabIndex = 15;
            // 
            // paymentsGridControl
            // 
            paymentsGridControl.DataSource = paymentsBindingSource;
            paymentsGridControl.EmbeddedNavigator.Margin = new System.Windows.Forms.Padding(6);
            gridLevelNode2.RelationName = "Level1";
            paymentsGridControl.LevelTree.Nodes.AddRange(new DevExpress.XtraGrid.GridLevelNode[] { gridLevelNode2 });
            paymentsGridControl.Location = new System.Drawing.Point(7, 255);
            paymentsGridControl.MainView = paymentsGridView;
            paymentsGridControl.Margin = new System.Windows.Forms.Padding(4);
            paymentsGridControl.Name = "paymentsGridControl";
            paymentsGridControl.Size = new System.Drawing.Size(749, 309);
            paymentsGridControl.TabIndex = 12;
            paymentsGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { paymentsGridView });
            // 
            // paymentsBindingSource
            // 
            paymentsBindingSource.DataMember = "ShiftPaymentModels";
            paymentsBindingSource.DataSource = modelBindingSource;
            // 
            // paymentsGridView
            // 
            paymentsGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { colPaymentType, colAmount, colGroup });
            paymentsGridView.DetailHeight = 512;
            paymentsGridView.GridControl = paymentsGridControl;
            paymentsGridView.GroupCount = 1;
            paymentsGridView.GroupFormat = "[#image]{1} {2}";
            paymentsGridView.Name = "paymentsGridView";
            paymentsGridView.OptionsBehavior.AllowIncrementalSearch = true;
            paymentsGridView.OptionsBehavior.AutoExpandAllGroups = true;
            paymentsGridView.OptionsBehavior.Editable = false;
            paymentsGridView.OptionsBehavior.ReadOnly = true;
            paymentsGridView.OptionsView.ShowFooter = true;
            paymentsGridView.OptionsView.ShowGroupExpandCollapseButtons = false;
            paymentsGridView.OptionsView.ShowGroupPanel = false;
            paymentsGridView.OptionsView.ShowIndicator = false;
            paymentsGridView.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] { new DevExpress.XtraGrid.Columns.GridColumnSortInfo(colGroup, DevExpress.Data.ColumnSortOrder.Ascending) });
            // 
            // colPaymentType
            // 
            colPaymentType.FieldName = "PaymentType";
            colPaymentType.MinWidth = 30;
            colPaymentType.Name = "colPaymentType";
            colPaymentType.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] { new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Count, "PaymentTypeName", "{0}") });
            colPaymentType.Visible = true;
            colPaymentType.VisibleIndex = 0;
            colPaymentType.Width = 112;
            // 
            // colAmount
            // 
            colAmount.DisplayFormat.FormatString = "N2";
            colAmount.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            colAmount.FieldName = "Amount";
            colAmount.MinWidth = 30;
            colAmount.Name = "colAmount";
            colAmount.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] { new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "Amount", "{0:n2}") });
            colAmount.Visible = true;
            colAmount.VisibleIndex = 1;
            colAmount.Width = 112;
            // 
            // colGroup
            // 
            colGroup.FieldName = "GroupName";
            colGroup.Name = "colGroup";
            colGroup.Visible = true;
            colGroup.VisibleIndex = 2;
            // 
            // startBalanceTextEdit
            // 
            startBalanceTextEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", modelBindingSource, "BeginAmountInCash", true));
            startBalanceTextEdit.Location = new System.Drawing.Point(158, 74);
            startBalanceTextEdit.Margin = new System.Windows.Forms.Padding(4);
            startBalanceTextEdit.Name = "startBalanceTextEdit";
            startBalanceTextEdit.Properties.Appearance.Options.UseTextOptions = true;
            startBalanceTextEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            startBalanceTextEdit.Properties.Mask.UseMaskAsDisplayFormat = true;
            startBalanceTextEdit.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.NumericMaskManager));
            startBalanceTextEdit.Properties.MaskSettings.Set("mask", "n2");
            startBalanceTextEdit.Properties.ReadOnly = true;
            startBalanceTextEdit.Size = new System.Drawing.Size(224, 26);
            startBalanceTextEdit.StyleController = dataLayoutControl1;
            startBalanceTextEdit.TabIndex = 4;
            // 
            // openDateEdit
            // 
            openDateEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", modelBindingSource, "OpenDateTime", true));
            openDateEdit.EditValue = null;
            openDateEdit.Location = new System.Drawing.Point(158, 104);
            openDateEdit.Margin = new System.Windows.Forms.Padding(4);
            openDateEdit.Name = "openDateEdit";
            openDateEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            openDateEdit.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            openDateEdit.Properties.DisplayFormat.FormatString = "dd.MM.yyyy HH:mm";
            openDateEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            openDateEdit.Properties.ReadOnly = true;
            openDateEdit.Size = new System.Drawing.Size(224, 26);
            openDateEdit.StyleController = dataLayoutControl1;
            openDateEdit.TabIndex = 5;
            // 
            // closeDateEdit
            // 
            closeDateEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", modelBindingSource, "CloseDateTime", true));
            closeDateEdit.EditValue = null;
            closeDateEdit.Location = new System.Drawing.Point(547, 104);
            closeDateEdit.Margin = new System.Windows.Forms.Padding(4);
            closeDateEdit.Name = "closeDateEdit";
            closeDateEdit.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            closeDateEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            closeDateEdit.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            closeDateEdit.Properties.DisplayFormat.FormatString = "dd.MM.yyyy HH:mm";
            closeDateEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            closeDateEdit.Properties.ReadOnly = true;
            closeDateEdit.Size = new System.Drawing.Size(209, 26);
            closeDateEdit.StyleController = dataLayoutControl1;
            closeDateEdit.TabIndex = 6;
            // 
            // openUserTextEdit
            // 
            openUserTextEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", modelBindingSource, "OpenUser", true));
            openUserTextEdit.Location = new System.Drawing.Point(158, 134);
            openUserTextEdit.Margin = new System.Windows.Forms.Padding(4);
            openUserTextEdit.Name = "openUserTextEdit";
            openUserTextEdit.Properties.ReadOnly = true;
            openUserTextEdit.Size = new System.Drawing.Size(224, 26);
            openUserTextEdit.StyleController = dataLayoutControl1;
            openUserTextEdit.TabIndex = 7;
            // 
            // closeUserTextEdit
            // 
            closeUserTextEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", modelBindingSource, "CloseUser", true));
            closeUserTextEdit.Location = new System.Drawing.Point(547, 134);
            closeUserTextEdit.Margin = new System.Windows.Forms.Padding(4);
            closeUserTextEdit.Name = "closeUserTextEdit";
            closeUserTextEdit.Properties.ReadOnly = true;
            closeUserTextEdit.Size = new System.Drawing.Size(209, 26);
            closeUserTextEdit.StyleController = dataLayoutControl1;
            closeUserTextEdit.TabIndex = 8;
            // 
            // totalAmountTextEdit
            // 
            totalAmountTextEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", modelBindingSource, "TotalAmount", true));
            totalAmountTextEdit.Location = new System.Drawing.Point(158, 164);
            totalAmountTextEdit.Margin = new System.Windows.Forms.Padding(4);
            totalAmountTextEdit.Name = "totalAmountTextEdit";
            totalAmountTextEdit.Properties.Appearance.Options.UseTextOptions = true;
            totalAmountTextEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            totalAmountTextEdit.Properties.Mask.EditMask = "n0";
            totalAmountTextEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            totalAmountTextEdit.Properties.Mask.UseMaskAsDisplayFormat = true;
            totalAmountTextEdit.Properties.ReadOnly = true;
            totalAmountTextEdit.Size = new System.Drawing.Size(224, 26);
            totalAmountTextEdit.StyleController = dataLayoutControl1;
            totalAmountTextEdit.TabIndex = 10;
            // 
            // commentTextEdit
            // 
            commentTextEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", modelBindingSource, "Note", true));
            commentTextEdit.Location = new System.Drawing.Point(158, 224);
            commentTextEdit.Margin = new System.Windows.Forms.Padding(4);
            commentTextEdit.Name = "commentTextEdit";
            commentTextEdit.Properties.ReadOnly = true;
            commentTextEdit.Size = new System.Drawing.Size(598, 26);
            commentTextEdit.StyleController = dataLayoutControl1;
            commentTextEdit.TabIndex = 9;
            // 
            // encashmentTextEdit
            // 
            encashmentTextEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", modelBindingSource, "Encashment", true));
            encashmentTextEdit.Location = new System.Drawing.Point(547, 194);
            encashmentTextEdit.Name = "encashmentTextEdit";
            encashmentTextEdit.Properties.Appearance.Options.UseTextOptions = true;
            encashmentTextEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            encashmentTextEdit.Properties.DisplayFormat.FormatString = "N2";
            encashmentTextEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            encashmentTextEdit.Properties.Mask.UseMaskAsDisplayFormat = true;
            encashmentTextEdit.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.NumericMaskManager));
            encashmentTextEdit.Properties.ReadOnly = true;
            encashmentTextEdit.Size = new System.Drawing.Size(209, 26);
            encashmentTextEdit.StyleController = dataLayoutControl1;
            encashmentTextEdit.TabIndex = 13;
            // 
            // endBalanceTextEdit
            // 
            endBalanceTextEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", modelBindingSource, "EndAmountInCash", true));
            endBalanceTextEdit.Location = new System.Drawing.Point(547, 74);
            endBalanceTextEdit.Name = "endBalanceTextEdit";
            endBalanceTextEdit.Properties.Appearance.Options.UseTextOptions = true;
            endBalanceTextEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            endBalanceTextEdit.Properties.Mask.UseMaskAsDisplayFormat = true;
            endBalanceTextEdit.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.NumericMaskManager));
            endBalanceTextEdit.Properties.MaskSettings.Set("mask", "n0");
            endBalanceTextEdit.Properties.ReadOnly = true;
            endBalanceTextEdit.Size = new System.Drawing.Size(209, 26);
            endBalanceTextEdit.StyleController = dataLayoutControl1;
            endBalanceTextEdit.TabIndex = 13;
            // 
            // cashAmountTextEdit
            // 
            cashAmountTextEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", modelBindingSource, "CashAmount", true));
            cashAmountTextEdit.Location = new System.Drawing.Point(547, 164);
            cashAmountTextEdit.Name = "cashAmountTextEdit";
            cashAmountTextEdit.Properties.Appearance.Options.UseTextOptions = true;
            cashAmountTextEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            cashAmountTextEdit.Properties.Mask.EditMask = "n2";
            cashAmountTextEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            cashAmountTextEdit.Properties.Mask.UseMaskAsDisplayFormat = true;
            cashAmountTextEdit.Properties.ReadOnly = true;
            cashAmountTextEdit.Size = new System.Drawing.Size(209, 26);
            cashAmountTextEdit.StyleController = dataLayoutControl1;
            cashAmountTextEdit.TabIndex = 14;
            // 
            // Root
            // 
            Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            Root.GroupBordersVisible = false;
            Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlGroup1 });
            Root.Name = "Root";
            Root.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            Root.Size = new System.Drawing.Size(763, 571);
            Root.TextVisible = false;
            // 
            // layoutControlGroup1
            // 
            layoutControlGroup1.AllowDrawBackground = false;
            layoutControlGroup1.GroupBordersVisible = false;
            layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { tabbedControlGroup1, closeShiftLayoutItem, openShiftLayoutItem, simpleSeparator3, printLayoutControlItem, encashmentLayoutItem, emptySpaceItem1 });
            layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            layoutControlGroup1.Name = "layoutControlGroup1";
            layoutControlGroup1.Size = new System.Drawing.Size(763, 571);
            // 
            // tabbedControlGroup1
            // 
            tabbedControlGroup1.Location = new System.Drawing.Point(0, 34);
            tabbedControlGroup1.Name = "tabbedControlGroup1";
            tabbedControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            tabbedControlGroup1.SelectedTabPage = shiftTabPage;
            tabbedControlGroup1.Size = new System.Drawing.Size(763, 537);
            tabbedControlGroup1.TabPages.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { shiftTabPage, userTabPage });
            // 
            // userTabPage
            // 
            userTabPage.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { ItemForUserStartBalance, layoutControlItem2, ItemForUserCashAmount, ItemForUserOpenDate, ItemForUserCloseDate, simpleSeparator2, splitterItem2, ItemForUserEncashment });
            userTabPage.Location = new System.Drawing.Point(0, 0);
            userTabPage.Name = "userTabPage";
            userTabPage.Size = new System.Drawing.Size(753, 494);
            userTabPage.Text = "Моя смена";
            // 
            // ItemForUserStartBalance
            // 
            ItemForUserStartBalance.Control = userStartBalanceTextEdit;
            ItemForUserStartBalance.Location = new System.Drawing.Point(0, 0);
            ItemForUserStartBalance.Name = "ItemForUserStartBalance";
            ItemForUserStartBalance.Size = new System.Drawing.Size(376, 30);
            ItemForUserStartBalance.Text = "Остаток на начало";
            ItemForUserStartBalance.TextSize = new System.Drawing.Size(139, 19);
            // 
            // layoutControlItem2
            // 
            layoutControlItem2.Control = userPaymentsGridControl;
            layoutControlItem2.Location = new System.Drawing.Point(0, 91);
            layoutControlItem2.Name = "layoutControlItem2";
            layoutControlItem2.Size = new System.Drawing.Size(753, 403);
            layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem2.TextVisible = false;
            // 
            // ItemForUserCashAmount
            // 
            ItemForUserCashAmount.Control = userCashAmountTextEdit;
            ItemForUserCashAmount.Location = new System.Drawing.Point(386, 0);
            ItemForUserCashAmount.Name = "ItemForUserCashAmount";
            ItemForUserCashAmount.Size = new System.Drawing.Size(367, 30);
            ItemForUserCashAmount.Text = "Наличные";
            ItemForUserCashAmount.TextSize = new System.Drawing.Size(139, 19);
            // 
            // ItemForUserOpenDate
            // 
            ItemForUserOpenDate.Control = userOpenDateEdit;
            ItemForUserOpenDate.Location = new System.Drawing.Point(0, 30);
            ItemForUserOpenDate.Name = "ItemForUserOpenDate";
            ItemForUserOpenDate.Size = new System.Drawing.Size(376, 60);
            ItemForUserOpenDate.Text = "Дата открытия";
            ItemForUserOpenDate.TextSize = new System.Drawing.Size(139, 19);
            // 
            // ItemForUserCloseDate
            // 
            ItemForUserCloseDate.Control = userCloseDateEdit;
            ItemForUserCloseDate.Location = new System.Drawing.Point(386, 30);
            ItemForUserCloseDate.Name = "ItemForUserCloseDate";
            ItemForUserCloseDate.Size = new System.Drawing.Size(367, 30);
            ItemForUserCloseDate.Text = "Дата закрытия";
            ItemForUserCloseDate.TextSize = new System.Drawing.Size(139, 19);
            // 
            // simpleSeparator2
            // 
            simpleSeparator2.AllowHotTrack = false;
            simpleSeparator2.Location = new System.Drawing.Point(0, 90);
            simpleSeparator2.Name = "simpleSeparator2";
            simpleSeparator2.Size = new System.Drawing.Size(753, 1);
            // 
            // splitterItem2
            // 
            splitterItem2.AllowHotTrack = true;
            splitterItem2.Location = new System.Drawing.Point(376, 0);
            splitterItem2.Name = "splitterItem2";
            splitterItem2.Size = new System.Drawing.Size(10, 90);
            // 
            // ItemForUserEncashment
            // 
            ItemForUserEncashment.Control = userEncashmentTextEdit;
            ItemForUserEncashment.Location = new System.Drawing.Point(386, 60);
            ItemForUserEncashment.Name = "ItemForUserEncashment";
            ItemForUserEncashment.Size = new System.Drawing.Size(367, 30);
            ItemForUserEncashment.Text = "Инкассация";
            ItemForUserEncashment.TextSize = new System.Drawing.Size(139, 19);
            // 
            // shiftTabPage
            // 
            shiftTabPage.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { ItemForOpenDate, ItemForOpenUser, ItemForTotalAmount, ItemForCashAmount, ItemForCloseUser, ItemForCloseDate, ItemForEndBalance, splitterItem1, ItemForStartBalance, layoutControlItem5, simpleSeparator1, ItemForEncashment, ItemForComment });
            shiftTabPage.Location = new System.Drawing.Point(0, 0);
            shiftTabPage.Name = "shiftTabPage";
            shiftTabPage.Size = new System.Drawing.Size(753, 494);
            shiftTabPage.Text = "Общая смена";
            // 
            // ItemForOpenDate
            // 
            ItemForOpenDate.Control = openDateEdit;
            ItemForOpenDate.Location = new System.Drawing.Point(0, 30);
            ItemForOpenDate.Name = "ItemForOpenDate";
            ItemForOpenDate.Size = new System.Drawing.Size(379, 30);
            ItemForOpenDate.Text = "Дата открытия";
            ItemForOpenDate.TextSize = new System.Drawing.Size(139, 19);
            // 
            // ItemForOpenUser
            // 
            ItemForOpenUser.Control = openUserTextEdit;
            ItemForOpenUser.Location = new System.Drawing.Point(0, 60);
            ItemForOpenUser.Name = "ItemForOpenUser";
            ItemForOpenUser.Size = new System.Drawing.Size(379, 30);
            ItemForOpenUser.Text = "Открыл";
            ItemForOpenUser.TextSize = new System.Drawing.Size(139, 19);
            // 
            // ItemForTotalAmount
            // 
            ItemForTotalAmount.Control = totalAmountTextEdit;
            ItemForTotalAmount.Location = new System.Drawing.Point(0, 90);
            ItemForTotalAmount.Name = "ItemForTotalAmount";
            ItemForTotalAmount.Size = new System.Drawing.Size(379, 60);
            ItemForTotalAmount.Text = "Итого";
            ItemForTotalAmount.TextSize = new System.Drawing.Size(139, 19);
            // 
            // ItemForCashAmount
            // 
            ItemForCashAmount.Control = cashAmountTextEdit;
            ItemForCashAmount.Location = new System.Drawing.Point(389, 90);
            ItemForCashAmount.Name = "ItemForCashAmount";
            ItemForCashAmount.Size = new System.Drawing.Size(364, 30);
            ItemForCashAmount.Text = "Наличные";
            ItemForCashAmount.TextSize = new System.Drawing.Size(139, 19);
            // 
            // ItemForCloseUser
            // 
            ItemForCloseUser.Control = closeUserTextEdit;
            ItemForCloseUser.Location = new System.Drawing.Point(389, 60);
            ItemForCloseUser.Name = "ItemForCloseUser";
            ItemForCloseUser.Size = new System.Drawing.Size(364, 30);
            ItemForCloseUser.Text = "Закрыл";
            ItemForCloseUser.TextSize = new System.Drawing.Size(139, 19);
            // 
            // ItemForCloseDate
            // 
            ItemForCloseDate.Control = closeDateEdit;
            ItemForCloseDate.Location = new System.Drawing.Point(389, 30);
            ItemForCloseDate.Name = "ItemForCloseDate";
            ItemForCloseDate.Size = new System.Drawing.Size(364, 30);
            ItemForCloseDate.Text = "Дата закрытия";
            ItemForCloseDate.TextSize = new System.Drawing.Size(139, 19);
            // 
            // ItemForEndBalance
            // 
            ItemForEndBalance.Control = endBalanceTextEdit;
            ItemForEndBalance.Location = new System.Drawing.Point(389, 0);
            ItemForEndBalance.Name = "ItemForEndBalance";
            ItemForEndBalance.Size = new System.Drawing.Size(364, 30);
            ItemForEndBalance.Text = "Остаток на конец";
            ItemForEndBalance.TextSize = new System.Drawing.Size(139, 19);
            // 
            // splitterItem1
            // 
            splitterItem1.AllowHotTrack = true;
            splitterItem1.Location = new System.Drawing.Point(379, 0);
            splitterItem1.Name = "splitterItem1";
            splitterItem1.Size = new System.Drawing.Size(10, 150);
            // 
            // ItemForStartBalance
            // 
            ItemForStartBalance.Control = startBalanceTextEdit;
            ItemForStartBalance.Location = new System.Drawing.Point(0, 0);
            ItemForStartBalance.Name = "ItemForStartBalance";
            ItemForStartBalance.Size = new System.Drawing.Size(379, 30);
            ItemForStartBalance.Text = "Остаток на начало";
            ItemForStartBalance.TextSize = new System.Drawing.Size(139, 19);
            // 
            // layoutControlItem5
            // 
            layoutControlItem5.Control = paymentsGridControl;
            layoutControlItem5.Location = new System.Drawing.Point(0, 181);
            layoutControlItem5.Name = "layoutControlItem5";
            layoutControlItem5.Size = new System.Drawing.Size(753, 313);
            layoutControlItem5.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem5.TextVisible = false;
            // 
            // simpleSeparator1
            // 
            simpleSeparator1.AllowHotTrack = false;
            simpleSeparator1.Location = new System.Drawing.Point(0, 180);
            simpleSeparator1.Name = "simpleSeparator1";
            simpleSeparator1.Size = new System.Drawing.Size(753, 1);
            // 
            // ItemForEncashment
            // 
            ItemForEncashment.Control = encashmentTextEdit;
            ItemForEncashment.Location = new System.Drawing.Point(389, 120);
            ItemForEncashment.Name = "ItemForEncashment";
            ItemForEncashment.Size = new System.Drawing.Size(364, 30);
            ItemForEncashment.Text = "Инкассация";
            ItemForEncashment.TextSize = new System.Drawing.Size(139, 19);
            // 
            // ItemForComment
            // 
            ItemForComment.Control = commentTextEdit;
            ItemForComment.Location = new System.Drawing.Point(0, 150);
            ItemForComment.Name = "ItemForComment";
            ItemForComment.Size = new System.Drawing.Size(753, 30);
            ItemForComment.Text = "Комментарий";
            ItemForComment.TextLocation = DevExpress.Utils.Locations.Left;
            ItemForComment.TextSize = new System.Drawing.Size(139, 19);
            // 
            // closeShiftLayoutItem
            // 
            closeShiftLayoutItem.Control = closeShiftButton;
            closeShiftLayoutItem.Location = new System.Drawing.Point(124, 0);
            closeShiftLayoutItem.Name = "closeShiftLayoutItem";
            closeShiftLayoutItem.Size = new System.Drawing.Size(124, 28);
            closeShiftLayoutItem.TextSize = new System.Drawing.Size(0, 0);
            closeShiftLayoutItem.TextVisible = false;
            // 
            // openShiftLayoutItem
            // 
            openShiftLayoutItem.Control = OpenShiftButton;
            openShiftLayoutItem.Location = new System.Drawing.Point(0, 0);
            openShiftLayoutItem.Name = "openShiftLayoutItem";
            openShiftLayoutItem.Size = new System.Drawing.Size(124, 28);
            openShiftLayoutItem.TextSize = new System.Drawing.Size(0, 0);
            openShiftLayoutItem.TextVisible = false;
            // 
            // simpleSeparator3
            // 
            simpleSeparator3.AllowHotTrack = false;
            simpleSeparator3.Location = new System.Drawing.Point(0, 28);
            simpleSeparator3.Name = "simpleSeparator3";
            simpleSeparator3.Size = new System.Drawing.Size(763, 6);
            simpleSeparator3.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 5);
            // 
            // printLayoutControlItem
            // 
            printLayoutControlItem.Control = printButton;
            printLayoutControlItem.Location = new System.Drawing.Point(248, 0);
            printLayoutControlItem.Name = "printLayoutControlItem";
            printLayoutControlItem.Size = new System.Drawing.Size(124, 28);
            printLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            printLayoutControlItem.TextVisible = false;
            // 
            // encashmentLayoutItem
            // 
            encashmentLayoutItem.Control = btnEncashmentOfCash;
            encashmentLayoutItem.Location = new System.Drawing.Point(639, 0);
            encashmentLayoutItem.Name = "encashmentLayoutItem";
            encashmentLayoutItem.Size = new System.Drawing.Size(124, 28);
            encashmentLayoutItem.TextSize = new System.Drawing.Size(0, 0);
            encashmentLayoutItem.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            emptySpaceItem1.AllowHotTrack = false;
            emptySpaceItem1.Location = new System.Drawing.Point(372, 0);
            emptySpaceItem1.Name = "emptySpaceItem1";
            emptySpaceItem1.Size = new System.Drawing.Size(267, 28);
            emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // imtTimerDatetimeCheck
            // 
            imtTimerDatetimeCheck.Enabled = true;
            imtTimerDatetimeCheck.Interval = 500;
            imtTimerDatetimeCheck.Tick += new System.EventHandler(tmrTimerDatetimeCheck_Tick);
            // 
            // ShiftDetailView
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(9F, 19F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(763, 571);
            Controls.Add(dataLayoutControl1);
            DataBindings.Add(new System.Windows.Forms.Binding("Text", shiftDetailViewModelBindingSource, "DisplayText", true));
            IconOptions.Icon = (System.Drawing.Icon)resources.GetObject("ShiftDetailView.IconOptions.Icon");
            Margin = new System.Windows.Forms.Padding(4);
            Name = "ShiftDetailView";
            Text = "Смена";
            FormClosing += new System.Windows.Forms.FormClosingEventHandler(BaseForm_FormClosing);
            Shown += new System.EventHandler(OnShown);
            ((System.ComponentModel.ISupportInitialize)dataLayoutControl1).EndInit();
            dataLayoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)userEncashmentTextEdit.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)modelBindingSource).EndInit();
            ((System.ComponentModel.ISupportInitialize)shiftDetailViewModelBindingSource).EndInit();
            ((System.ComponentModel.ISupportInitialize)userCloseDateEdit.Properties.CalendarTimeProperties).EndInit();
            ((System.ComponentModel.ISupportInitialize)userCloseDateEdit.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)userOpenDateEdit.Properties.CalendarTimeProperties).EndInit();
            ((System.ComponentModel.ISupportInitialize)userOpenDateEdit.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)userPaymentsGridControl).EndInit();
            ((System.ComponentModel.ISupportInitialize)userPaymentsBindingSource).EndInit();
            ((System.ComponentModel.ISupportInitialize)modelByUserBindingSource).EndInit();
            ((System.ComponentModel.ISupportInitialize)userPaymentsGridView).EndInit();
            ((System.ComponentModel.ISupportInitialize)userCashAmountTextEdit.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)userStartBalanceTextEdit.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)paymentsGridControl).EndInit();
            ((System.ComponentModel.ISupportInitialize)paymentsBindingSource).EndInit();
            ((System.ComponentModel.ISupportInitialize)paymentsGridView).EndInit();
            ((System.ComponentModel.ISupportInitialize)startBalanceTextEdit.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)openDateEdit.Properties.CalendarTimeProperties).EndInit();
            ((System.ComponentModel.ISupportInitialize)openDateEdit.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)closeDateEdit.Properties.CalendarTimeProperties).EndInit();
            ((System.ComponentModel.ISupportInitialize)closeDateEdit.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)openUserTextEdit.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)closeUserTextEdit.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)totalAmountTextEdit.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)commentTextEdit.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)encashmentTextEdit.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)endBalanceTextEdit.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)cashAmountTextEdit.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)Root).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup1).EndInit();
            ((System.ComponentModel.ISupportInitialize)tabbedControlGroup1).EndInit();
            ((System.ComponentModel.ISupportInitialize)userTabPage).EndInit();
            ((System.ComponentModel.ISupportInitialize)ItemForUserStartBalance).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem2).EndInit();
            ((System.ComponentModel.ISupportInitialize)ItemForUserCashAmount).EndInit();
            ((System.ComponentModel.ISupportInitialize)ItemForUserOpenDate).EndInit();
            ((System.ComponentModel.ISupportInitialize)ItemForUserCloseDate).EndInit();
            ((System.ComponentModel.ISupportInitialize)simpleSeparator2).EndInit();
            ((System.ComponentModel.ISupportInitialize)splitterItem2).EndInit();
            ((System.ComponentModel.ISupportInitialize)ItemForUserEncashment).EndInit();
            ((System.ComponentModel.ISupportInitialize)shiftTabPage).EndInit();
            ((System.ComponentModel.ISupportInitialize)ItemForOpenDate).EndInit();
            ((System.ComponentModel.ISupportInitialize)ItemForOpenUser).EndInit();
            ((System.ComponentModel.ISupportInitialize)ItemForTotalAmount).EndInit();
            ((System.ComponentModel.ISupportInitialize)ItemForCashAmount).EndInit();
            ((System.ComponentModel.ISupportInitialize)ItemForCloseUser).EndInit();
            ((System.ComponentModel.ISupportInitialize)ItemForCloseDate).EndInit();
            ((System.ComponentModel.ISupportInitialize)ItemForEndBalance).EndInit();
            ((System.ComponentModel.ISupportInitialize)splitterItem1).EndInit();
            ((System.ComponentModel.ISupportInitialize)ItemForStartBalance).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem5).EndInit();
            ((System.ComponentModel.ISupportInitialize)simpleSeparator1).EndInit();
            ((System.ComponentModel.ISupportInitialize)ItemForEncashment).EndInit();
            ((System.ComponentModel.ISupportInitialize)ItemForComment).EndInit();
            ((System.ComponentModel.ISupportInitialize)closeShiftLayoutItem).EndInit();
            ((System.ComponentModel.ISupportInitialize)openShiftLayoutItem).EndInit();
            ((System.ComponentModel.ISupportInitialize)simpleSeparator3).EndInit();
            ((System.ComponentModel.ISupportInitialize)printLayoutControlItem).EndInit();
            ((System.ComponentModel.ISupportInitialize)encashmentLayoutItem).EndInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem1).EndInit();
            ResumeLayout(false);
        }
    }
}
