using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

namespace BelriRa.Views.ProductAnalogAndReplacementView
{
    /// <summary>
    /// Finds products by name; the analogs and replacements in stock of the product chosen are
    /// shown below it.
    /// </summary>
    public class ProductAnalogAndReplacementForm : XtraForm
    {
        private TextEdit searchTextEdit;
        private GridControl productsGridControl;
        private GridView productsGridView;
        private AnalogAndReplacementOnRestView analogView;

        public ProductAnalogAndReplacementForm(string searchText)
        {
            InitializeComponent();
            searchTextEdit.Text = searchText;
            // The first search runs once the window is shown, with the text passed in.
            Shown += (s, e) => FindProducts();
        }

        private void FindProducts()
        {
            // A blank search matches every name; Take(200) then keeps the first 200 by name.
            var text = searchTextEdit.Text.Trim();
            // ToList must run inside the using, before the context is disposed.
            using (var db = KassaContextFactory.CreateContext())
                productsGridControl.DataSource = db.Products.Where(p => p.Name.Contains(text)).OrderBy(p => p.Name)
                    .Select(p => new { p.Id, p.Name }).Take(200).ToList();
        }

        private void productsGridView_FocusedRowChanged(object sender, EventArgs e)
        {
            // Rows are anonymous objects, so Id is read by reflection; renaming Id in the Select
            // breaks this only at run time.
            if (productsGridView.GetFocusedRow() is object row)
                analogView.LoadAnalogAndReplacement((Guid)row.GetType().GetProperty("Id").GetValue(row));
        }

        /// <summary>
        /// Later-added controls dock first, so the search box sits at the very top, the grid under
        /// it, and the analog view fills the rest.
        /// </summary>
        private void InitializeComponent()
        {
            searchTextEdit = new TextEdit();
            productsGridControl = new GridControl();
            productsGridView = new GridView();
            analogView = new AnalogAndReplacementOnRestView();
            SuspendLayout();
            searchTextEdit.Dock = DockStyle.Top;
            searchTextEdit.KeyDown += (s, e) => { if (e.KeyCode == Keys.Enter) FindProducts(); };
            productsGridControl.Dock = DockStyle.Top;
            productsGridControl.Height = 200;
            productsGridControl.MainView = productsGridView;
            productsGridControl.ViewCollection.Add(productsGridView);
            productsGridView.Columns.Add(new GridColumn { FieldName = "Name", Caption = "Наименование", Visible = true });
            productsGridView.GridControl = productsGridControl;
            productsGridView.OptionsBehavior.Editable = false;
            productsGridView.FocusedRowChanged += productsGridView_FocusedRowChanged;
            analogView.Dock = DockStyle.Fill;
            ClientSize = new System.Drawing.Size(884, 558);
            Controls.Add(analogView);
            Controls.Add(productsGridControl);
            Controls.Add(searchTextEdit);
            StartPosition = FormStartPosition.CenterParent;
            Text = "Аналоги и заменители";
            ResumeLayout(false);
        }
    }
}
