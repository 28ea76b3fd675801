using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

namespace BelriRa.Views.ProductPromotion
{
    /// <summary>
    /// Promotions in force (points per product) and, on the second tab, the points the signed-in
    /// cashier earned this month.
    /// </summary>
    public class ProductMarketinListView : XtraForm
    {
        private readonly ProductMarketinListViewModel _viewModel;
        private TabControl tabControl;
        private GridControl itemsGridControl;
        private GridView itemsGridView;
        private GridControl scoresGridControl;
        private GridView scoresGridView;

        public ProductMarketinListView()
        {
            InitializeComponent();
            _viewModel = new ProductMarketinListViewModel(this);
            // Every change rebinds both grids, whichever list was loaded.
            _viewModel.PropertyChanged += (s, e) =>
            {
                itemsGridControl.DataSource = _viewModel.Items;
                scoresGridControl.DataSource = _viewModel.MyMarketingScores;
            };
            Shown += (s, e) =>
            {
                try
                {
                    // Both loads share one try: if the first throws, the scores are not loaded
                    // either.
                    _viewModel.LoadItems();
                    _viewModel.LoadMyMarketingScores();
                }
                catch (Exception ex)
                {
                    XtraMessageBox.Show(ex.Message);
                }
            };
        }

        private static void AddGrid(TabControl tabs, string title, GridControl grid, GridView view, params string[] fieldsAndCaptions)
        {
            grid.Dock = DockStyle.Fill;
            grid.MainView = view;
            grid.ViewCollection.Add(view);
            // Arguments alternate field and caption; an odd count throws on i + 1.
            for (int i = 0; i < fieldsAndCaptions.Length; i += 2)
                view.Columns.Add(new GridColumn { FieldName = fieldsAndCaptions[i], Caption = fieldsAndCaptions[i + 1], Visible = true });
            view.GridControl = grid;
            view.OptionsBehavior.Editable = false;
            var page = new TabPage(title);
            page.Controls.Add(grid);
            tabs.TabPages.Add(page);
        }

        /// <summary>
        /// The footer sums Point over the rows shown, to two decimals: 1.5 and 2 give 3.50.
        /// </summary>
        private void InitializeComponent()
        {
            tabControl = new TabControl();
            itemsGridControl = new GridControl();
            itemsGridView = new GridView();
            scoresGridControl = new GridControl();
            scoresGridView = new GridView();
            SuspendLayout();
            tabControl.Dock = DockStyle.Fill;
            AddGrid(tabControl, "Акции", itemsGridControl, itemsGridView, "ProductName", "Наименование", "FactoryName", "Производитель",
                "Point", "Балл", "PointType", "Тип", "dateFrom", "Дата с", "dateTo", "по");
            AddGrid(tabControl, "Мои баллы", scoresGridControl, scoresGridView, "SaleDate", "Чек дата", "SaleNumber", "Чек номер",
                "ProductName", "Наименование", "FactoryName", "Производитель", "Quantity", "Количество", "SoldPrice", "Цена розничная",
                "DiscountAmount", "Скидка", "Amount", "Сумма розничная", "Point", "Балл", "ShelfLife", "Срок годности");
            scoresGridView.OptionsView.ShowFooter = true;
            scoresGridView.Columns["Point"].Summary.Add(new GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "Point", "{0:n2}"));
            ClientSize = new System.Drawing.Size(884, 558);
            Controls.Add(tabControl);
            StartPosition = FormStartPosition.CenterParent;
            Text = "Маркетинг";
            ResumeLayout(false);
        }
    }
}
