using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

namespace BelriRa.Views.ProductOrderView
{
    /// <summary>
    /// Products searched for and not found that are still to be processed; ticking "Обработано"
    /// and saving marks them processed.
    /// </summary>
    public class ProductSearchHistoryForm : XtraForm
    {
        private readonly ProductOrderViewModel _viewModel;
        private GridControl gridControl;
        private GridView gridView;
        private SimpleButton saveButton;

        public ProductSearchHistoryForm()
        {
            InitializeComponent();
            _viewModel = new ProductOrderViewModel(this);
            // Any property change rebinds the grid to the current list.
            _viewModel.PropertyChanged += (s, e) => gridControl.DataSource = _viewModel.ProductSearchHistory;
            // Loaded on Shown, once the grid exists on screen.
            Shown += (s, e) => _viewModel.LoadProductSearchHistory();
        }

        private void saveButton_Click(object sender, EventArgs e)
        {
            try
            {
                // Saves the ticked rows; the reload then shows the list as stored.
                _viewModel.SearchRest();
                _viewModel.LoadProductSearchHistory();
            }
            catch (Exception ex)
            {
                // On failure the grid keeps the unsaved ticks.
                XtraMessageBox.Show(ex.Message);
            }
        }

        private void InitializeComponent()
        {
            gridControl = new GridControl();
            gridView = new GridView();
            saveButton = new SimpleButton();
            SuspendLayout();
            gridControl.Dock = DockStyle.Fill;
            gridControl.MainView = gridView;
            gridControl.ViewCollection.Add(gridView);
            gridView.Columns.AddRange(new[]
            {
                new GridColumn { FieldName = "OrderTime", Caption = "Дата", Visible = true, OptionsColumn = { AllowEdit = false } },
                new GridColumn { FieldName = "ProductName", Caption = "Наименование", Visible = true, OptionsColumn = { AllowEdit = false } },
                new GridColumn { FieldName = "Count", Caption = "Количество", Visible = true, OptionsColumn = { AllowEdit = false } },
                new GridColumn { FieldName = "CreatedBy", Caption = "Пользователь", Visible = true, OptionsColumn = { AllowEdit = false } },
                new GridColumn { FieldName = "Processed", Caption = "Обработано", Visible = true },
            });
            gridView.GridControl = gridControl;
            saveButton.Dock = DockStyle.Bottom;
            saveButton.Text = "Сохранить";
            saveButton.Click += saveButton_Click;
            ClientSize = new System.Drawing.Size(700, 450);
            Controls.Add(gridControl);
            Controls.Add(saveButton);
            StartPosition = FormStartPosition.CenterParent;
            Text = "История поиска";
            ResumeLayout(false);
        }
    }
}
