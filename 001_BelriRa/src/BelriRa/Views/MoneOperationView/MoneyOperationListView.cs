using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

namespace BelriRa.Views.MoneOperationView
{
    /// <summary>
    /// Money operations (cash in and out of the till) of a period; "Расход" records a new one.
    /// </summary>
    public class MoneyOperationListView : XtraForm
    {
        private readonly MoneyOperationViewModel _viewModel;
        private BindingSource viewModelBindingSource;
        private DateEdit dateFromEdit;
        private DateEdit dateTillEdit;
        private SimpleButton loadButton;
        private SimpleButton outcomeButton;
        private GridControl gridControl;
        private GridView gridView;

        public MoneyOperationListView()
        {
            InitializeComponent();
            _viewModel = new MoneyOperationViewModel(this);
            viewModelBindingSource.DataSource = _viewModel;
            _viewModel.PropertyChanged += (s, e) => gridControl.DataSource = _viewModel.Items;
            Shown += loadButton_Click;
        }

        private void loadButton_Click(object sender, EventArgs e)
        {
            viewModelBindingSource.EndEdit();
            _viewModel.LoadItems();
        }

        private void outcomeButton_Click(object sender, EventArgs e)
        {
            using (var form = new MoneyOperationOutcomeDetailViewForm())
                if (form.ShowDialog() == DialogResult.OK)
                    _viewModel.LoadItems();
        }

        private void InitializeComponent()
        {
            viewModelBindingSource = new BindingSource();
            dateFromEdit = new DateEdit();
            dateTillEdit = new DateEdit();
            loadButton = new SimpleButton();
            outcomeButton = new SimpleButton();
            gridControl = new GridControl();
            gridView = new GridView();
            SuspendLayout();
            viewModelBindingSource.DataSource = typeof(MoneyOperationViewModel);
            dateFromEdit.DataBindings.Add(new Binding("EditValue", viewModelBindingSource, "DateFrom", true));
            dateFromEdit.Location = new System.Drawing.Point(12, 12);
            dateFromEdit.Size = new System.Drawing.Size(150, 26);
            dateTillEdit.DataBindings.Add(new Binding("EditValue", viewModelBindingSource, "DateTill", true));
            dateTillEdit.Location = new System.Drawing.Point(170, 12);
            dateTillEdit.Size = new System.Drawing.Size(150, 26);
            loadButton.Location = new System.Drawing.Point(328, 12);
            loadButton.Size = new System.Drawing.Size(120, 26);
            loadButton.Text = "Загрузить";
            loadButton.Click += loadButton_Click;
            outcomeButton.Location = new System.Drawing.Point(456, 12);
            outcomeButton.Size = new System.Drawing.Size(120, 26);
            outcomeButton.Text = "Расход";
            outcomeButton.Click += outcomeButton_Click;
            gridControl.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            gridControl.Location = new System.Drawing.Point(12, 46);
            gridControl.MainView = gridView;
            gridControl.Size = new System.Drawing.Size(860, 500);
            gridControl.ViewCollection.Add(gridView);
            gridView.Columns.AddRange(new[]
            {
                new GridColumn { FieldName = "Number", Caption = "Номер", Visible = true },
                new GridColumn { FieldName = "Date", Caption = "Дата", Visible = true },
                new GridColumn { FieldName = "ShiftNumber", Caption = "Смена", Visible = true },
                new GridColumn { FieldName = "OperationType", Caption = "Тип", Visible = true },
                new GridColumn { FieldName = "PaymentType", Caption = "Вид оплаты", Visible = true },
                new GridColumn { FieldName = "AmountIn", Caption = "Приход", Visible = true },
                new GridColumn { FieldName = "AmountOut", Caption = "Расход", Visible = true },
                new GridColumn { FieldName = "Notes", Caption = "Описание", Visible = true },
                new GridColumn { FieldName = "CreatedBy", Caption = "Пользователь", Visible = true },
            });
            gridView.GridControl = gridControl;
            gridView.OptionsBehavior.Editable = false;
            gridView.OptionsView.ShowFooter = true;
            gridView.Columns["AmountIn"].Summary.Add(new GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "AmountIn", "{0:n2}"));
            gridView.Columns["AmountOut"].Summary.Add(new GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "AmountOut", "{0:n2}"));
            ClientSize = new System.Drawing.Size(884, 558);
            Controls.AddRange(new Control[] { dateFromEdit, dateTillEdit, loadButton, outcomeButton, gridControl });
            StartPosition = FormStartPosition.CenterParent;
            Text = "Денежные операции";
            ResumeLayout(false);
        }
    }
}
