using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

namespace BelriRa.Views.ShiftView
{
    /// <summary>
    /// List of the shifts of a period (and every open shift); a double click opens the shift
    /// read-only.
    /// </summary>
    public class ShiftListViewForm : XtraForm
    {
        private readonly ShiftListViewModel _viewModel;
        private BindingSource viewModelBindingSource;
        private DateEdit dateFromEdit;
        private DateEdit dateToEdit;
        private SimpleButton loadButton;
        private GridControl gridControl;
        private GridView gridView;

        public ShiftListViewForm()
        {
            InitializeComponent();
            _viewModel = new ShiftListViewModel(this);
            viewModelBindingSource.DataSource = _viewModel;
            _viewModel.PropertyChanged += (s, e) => gridControl.DataSource = _viewModel.Items;
            Shown += loadButton_Click;
        }

        private void loadButton_Click(object sender, EventArgs e)
        {
            viewModelBindingSource.EndEdit();
            _viewModel.LoadItems();
        }

        private void gridView_DoubleClick(object sender, EventArgs e)
        {
            if (gridView.GetFocusedRow() is ShiftModel shift)
                new ShiftDetailReadOnlyView(shift.Id).ShowDialog();
        }

        private void InitializeComponent()
        {
            viewModelBindingSource = new BindingSource();
            dateFromEdit = new DateEdit();
            dateToEdit = new DateEdit();
            loadButton = new SimpleButton();
            gridControl = new GridControl();
            gridView = new GridView();
            SuspendLayout();
            viewModelBindingSource.DataSource = typeof(ShiftListViewModel);
            dateFromEdit.DataBindings.Add(new Binding("EditValue", viewModelBindingSource, "DateFrom", true));
            dateFromEdit.Location = new System.Drawing.Point(12, 12);
            dateFromEdit.Size = new System.Drawing.Size(150, 26);
            dateToEdit.DataBindings.Add(new Binding("EditValue", viewModelBindingSource, "DateTo", true));
            dateToEdit.Location = new System.Drawing.Point(170, 12);
            dateToEdit.Size = new System.Drawing.Size(150, 26);
            loadButton.Location = new System.Drawing.Point(328, 12);
            loadButton.Size = new System.Drawing.Size(120, 26);
            loadButton.Text = "Загрузить";
            loadButton.Click += loadButton_Click;
            gridControl.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            gridControl.Location = new System.Drawing.Point(12, 46);
            gridControl.MainView = gridView;
            gridControl.Size = new System.Drawing.Size(860, 500);
            gridControl.ViewCollection.Add(gridView);
            gridView.Columns.AddRange(new[]
            {
                new GridColumn { FieldName = "ShiftNumber", Caption = "Номер", Visible = true },
                new GridColumn { FieldName = "OpenDateTime", Caption = "Дата открытия", Visible = true },
                new GridColumn { FieldName = "CloseDateTime", Caption = "Дата закрытия", Visible = true },
                new GridColumn { FieldName = "OpenUser", Caption = "Открыл", Visible = true },
                new GridColumn { FieldName = "CloseUser", Caption = "Закрыл", Visible = true },
                new GridColumn { FieldName = "BeginAmountInCash", Caption = "Остаток на начало", Visible = true },
                new GridColumn { FieldName = "EndAmountInCash", Caption = "Остаток на конец", Visible = true },
                new GridColumn { FieldName = "Note", Caption = "Комментарий", Visible = true },
            });
            gridView.GridControl = gridControl;
            gridView.OptionsBehavior.Editable = false;
            gridView.DoubleClick += gridView_DoubleClick;
            ClientSize = new System.Drawing.Size(884, 558);
            Controls.AddRange(new Control[] { dateFromEdit, dateToEdit, loadButton, gridControl });
            StartPosition = FormStartPosition.CenterParent;
            Text = "Смены";
            ResumeLayout(false);
        }
    }
}
