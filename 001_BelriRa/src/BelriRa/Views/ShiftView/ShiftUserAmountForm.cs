using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

namespace BelriRa.Views.ShiftView
{
    /// <summary>
    /// The cashier enters the counted amount of each payment type when the shift closes;
    /// CommitChanges stores them through ShiftUserAmountViewModel.Save.
    /// </summary>
    public class ShiftUserAmountForm : XtraForm
    {
        private readonly ShiftUserAmountViewModel _viewModel;
        private GridControl gridControl;
        private GridView gridView;
        private LabelControl totalLabel;
        private SimpleButton okButton;
        private SimpleButton cancelButton;

        public ShiftUserAmountForm(Guid shiftId)
        {
            InitializeComponent();
            _viewModel = new ShiftUserAmountViewModel(shiftId, this);
            _viewModel.GeneratePaymentAmounts();
            gridControl.DataSource = _viewModel.PaymentAmounts;
            // The total updates only after a cell edit, so it reads "0.00" until then, whatever
            // amounts were generated.
            gridView.CellValueChanged += (s, e) => totalLabel.Text = "Итого: " + _viewModel.TotalPayment.ToString("n2");
        }

        /// <summary>
        /// OK only closes the dialog; nothing is stored until the caller calls this.
        /// </summary>
        public void CommitChanges()
        {
            _viewModel.Save();
        }

        private void InitializeComponent()
        {
            gridControl = new GridControl();
            gridView = new GridView();
            totalLabel = new LabelControl();
            okButton = new SimpleButton();
            cancelButton = new SimpleButton();
            SuspendLayout();
            gridControl.Location = new System.Drawing.Point(12, 12);
            gridControl.MainView = gridView;
            gridControl.Size = new System.Drawing.Size(406, 220);
            gridControl.ViewCollection.Add(gridView);
            gridView.Columns.AddRange(new[]
            {
                new GridColumn { FieldName = "PaymentType", Caption = "Способ оплаты", Visible = true, OptionsColumn = { AllowEdit = false } },
                new GridColumn { FieldName = "Amount", Caption = "Сумма", Visible = true },
            });
            gridView.GridControl = gridControl;
            gridView.OptionsView.ShowGroupPanel = false;
            totalLabel.Location = new System.Drawing.Point(12, 244);
            totalLabel.Text = "Итого: 0.00";
            okButton.DialogResult = DialogResult.OK;
            okButton.Location = new System.Drawing.Point(174, 240);
            okButton.Size = new System.Drawing.Size(120, 26);
            okButton.Text = "OK";
            cancelButton.DialogResult = DialogResult.Cancel;
            cancelButton.Location = new System.Drawing.Point(298, 240);
            cancelButton.Size = new System.Drawing.Size(120, 26);
            cancelButton.Text = "Отмена";
            CancelButton = cancelButton;
            ClientSize = new System.Drawing.Size(430, 278);
            Controls.AddRange(new Control[] { gridControl, totalLabel, okButton, cancelButton });
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Фактические суммы смены";
            ResumeLayout(false);
        }
    }
}
