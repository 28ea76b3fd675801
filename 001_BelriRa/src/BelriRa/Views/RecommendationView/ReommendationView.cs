using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using BelriRa.Views.RestView;
using BelriRa.Views.SaleView;

namespace BelriRa.Views.RecommendationView
{
    /// <summary>
    /// Recommendations for the products of a sale; the products in stock of the chosen one are
    /// listed below, and a double click (or Enter) adds one to the sale.
    /// </summary>
    public class ReommendationView : XtraForm
    {
        private readonly RecommendationViewModel _viewModel;
        private GridControl recommendationsGridControl;
        private GridView recommendationsGridView;
        private GridControl restGridControl;
        private GridView restGridView;

        public ReommendationView(Guid saleId)
        {
            InitializeComponent();
            // SaleId must be set before LoadRecommendations, which runs right after.
            _viewModel = new RecommendationViewModel(this) { SaleId = saleId };
            // Any change rebinds both grids.
            _viewModel.PropertyChanged += (s, e) =>
            {
                recommendationsGridControl.DataSource = _viewModel.Recommendations;
                restGridControl.DataSource = _viewModel.RestByRecommendation;
            };
            _viewModel.LoadRecommendations();
        }

        private void recommendationsGridView_FocusedRowChanged(object sender, EventArgs e)
        {
            // Each focus change reloads the stock for that recommendation.
            if (recommendationsGridView.GetFocusedRow() is RecommendationModel recommendation)
                _viewModel.LoadRestByRecommendation(recommendation.RecomendationId);
        }

        private void OnItemApply()
        {
            // The window stays open, so several products can be added in turn.
            if (restGridView.GetFocusedRow() is RestModel item)
                PubSub.PublishAsync(item);
        }

        /// <summary>
        /// Arguments alternate field and caption; an odd count throws on i + 1.
        /// </summary>
        private static void Setup(GridControl grid, GridView view, params string[] fieldsAndCaptions)
        {
            grid.MainView = view;
            grid.ViewCollection.Add(view);
            for (int i = 0; i < fieldsAndCaptions.Length; i += 2)
                view.Columns.Add(new GridColumn { FieldName = fieldsAndCaptions[i], Caption = fieldsAndCaptions[i + 1], Visible = true });
            view.GridControl = grid;
            view.OptionsBehavior.Editable = false;
        }

        /// <summary>
        /// The Fill grid is added before the Top one: later-added controls dock first, so reversing
        /// the order would put the fill grid under the top grid.
        /// </summary>
        private void InitializeComponent()
        {
            recommendationsGridControl = new GridControl();
            recommendationsGridView = new GridView();
            restGridControl = new GridControl();
            restGridView = new GridView();
            SuspendLayout();
            Setup(recommendationsGridControl, recommendationsGridView, "RecomendationName", "Рекомендация", "RecomendationCount", "Товары");
            recommendationsGridControl.Dock = DockStyle.Top;
            recommendationsGridControl.Height = 180;
            recommendationsGridView.FocusedRowChanged += recommendationsGridView_FocusedRowChanged;
            Setup(restGridControl, restGridView, "ProductName", "Наименование", "Quantity", "Остаток", "PriceSales", "Цена");
            restGridControl.Dock = DockStyle.Fill;
            restGridControl.KeyDown += (s, e) => { if (e.KeyCode == Keys.Return) OnItemApply(); };
            restGridView.DoubleClick += (s, e) => OnItemApply();
            ClientSize = new System.Drawing.Size(800, 500);
            Controls.Add(restGridControl);
            Controls.Add(recommendationsGridControl);
            StartPosition = FormStartPosition.CenterParent;
            Text = "Рекомендации";
            ResumeLayout(false);
        }
    }
}
