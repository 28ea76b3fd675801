using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using BelriRa.Views.CancelView;
using BelriRa.Views.SaleReturnView;
using LanvoLix.Models.Settings;

namespace BelriRa.Views.SaleView
{
    /// <summary>
    /// An unfinished return reopened as a document: its lines (quantities are negative and can be
    /// changed), removing a line, deleting the whole return, and paying it back (F9 cash, F10 Humo,
    /// F11 Uzcard, as the sale tab's payment keys), which closes the document.
    /// </summary>
    public class ReturnDetailForm : XtraForm
    {
        private readonly SaleReturnViewModel _viewModel;
        private LabelControl titleLabel;
        private FlowLayoutPanel toolPanel;
        private GridControl gridControl1;
        internal GridView gridView1;

        public ReturnDetailForm(Guid saleId)
        {
            InitializeComponent();
            _viewModel = new SaleReturnViewModel(this);
            // Any property change rebuilds both the title and the grid from the view model.
            _viewModel.PropertyChanged += (s, e) =>
            {
                Text = titleLabel.Text = _viewModel.DisplayText;
                gridControl1.DataSource = _viewModel.Items.ToArray();
            };
            // The id must be set before Load.
            _viewModel.SetId(saleId);
            _viewModel.Load();
        }

        /// <summary>
        /// Reloads after success and after failure, so a rejected edit reverts to the stored state.
        /// </summary>
        private void Run(Action action)
        {
            try
            {
                action();
                _viewModel.Load();
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.Message);
                _viewModel.Load();
            }
        }

        private void gridView1_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            // Rows that are not SaleItemModel are ignored. A value that cannot convert to decimal
            // throws inside Run and is reported.
            if (gridView1.GetRow(e.RowHandle) is SaleItemModel item)
                Run(() => _viewModel.UpdateQuantity(item.Id, Convert.ToDecimal(e.Value)));
        }

        private void removeItemButton_Click(object sender, EventArgs e)
        {
            if (gridView1.GetFocusedRow() is SaleItemModel item)
                Run(() => _viewModel.RemoveItem(item.Id));
        }

        public void ShowCancelPaymentForm(bool payByCard, PaymentTypeEnum paymentType)
        {
            try
            {
                // The form closes only when payment returns OK. Otherwise the return stays open.
                using (var form = new CancelSalePaymentForm(_viewModel.Model.Id, payByCard, paymentType))
                    if (form.ShowDialog() == DialogResult.OK)
                        Close();
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.Message);
            }
        }

        private void deleteButton_Click(object sender, EventArgs e)
        {
            if (XtraMessageBox.Show("Удалить документ возврата?", "Подтверждение", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) return;
            try
            {
                _viewModel.Delete();
                // Closes only if Delete did not throw.
                Close();
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.Message);
            }
        }

        private void InitializeComponent()
        {
            titleLabel = new LabelControl();
            toolPanel = new FlowLayoutPanel();
            gridControl1 = new GridControl();
            gridView1 = new GridView();
            SuspendLayout();
            var removeItemButton = new SimpleButton { Text = "Удалить строку", Width = 140 };
            removeItemButton.Click += removeItemButton_Click;
            var deleteButton = new SimpleButton { Text = "Удалить документ", Width = 140 };
            deleteButton.Click += deleteButton_Click;
            var payButton = new SimpleButton { Text = "Вернуть деньги (F9)", Width = 140 };
            payButton.Click += (s, e) => ShowCancelPaymentForm(false, PaymentTypeEnum.Humo);
            toolPanel.Controls.AddRange(new Control[] { titleLabel, payButton, removeItemButton, deleteButton });
            toolPanel.Dock = DockStyle.Top;
            toolPanel.Height = 36;
            gridControl1.Dock = DockStyle.Fill;
            gridControl1.MainView = gridView1;
            gridControl1.ViewCollection.Add(gridView1);
            gridView1.Columns.AddRange(new[]
            {
                new GridColumn { FieldName = "ProductName", Caption = "Наименование", Visible = true, OptionsColumn = { AllowEdit = false } },
                new GridColumn { FieldName = "Quantity", Caption = "Количество", Visible = true },
                new GridColumn { FieldName = "SoldPrice", Caption = "Цена", Visible = true, OptionsColumn = { AllowEdit = false } },
                new GridColumn { FieldName = "TotalSoldPrice", Caption = "Сумма", Visible = true, OptionsColumn = { AllowEdit = false } },
            });
            gridView1.GridControl = gridControl1;
            gridView1.CellValueChanged += gridView1_CellValueChanged;
            ClientSize = new System.Drawing.Size(884, 558);
            Controls.Add(gridControl1);
            Controls.Add(toolPanel);
            Text = "Возврат";
            ResumeLayout(false);
        }
    }
}
