/*
 * Shows the sale items passed in by the caller in a read-only grid. The constructor builds the
 * designer controls, attaches a layout saver and a row style manager to the grid view, and binds
 * the list. The style manager is disposed when the form closes. Escape closes the form, and the
 * grid takes focus once the form is shown.
 */
namespace BelriRa.Views.DocumentView.SaleView.SaleReceiptCheck
{
    using DevExpress.XtraGrid;
    using DevExpress.XtraGrid.Columns;
    using BelriRa.Views.SaleView;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;

    public partial class SaleReceipCheckItemsViewForm : BaseForm
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public SaleReceipCheckItemsViewForm(List<SaleItemModel> items)
        {
            // Must run first, because the grid view and binding source used below are created
            // here.
            this.InitializeComponent();
            new BelriRa.Helpers.GridControlLayoutSaver(this.checkItemGridView, nameof(SaleReceipCheckItemsViewForm));
            // Swaps the design-time item type for the caller's list, so the rows are exactly these
            // items.
            this.saleItemModelBindingSource.DataSource = items;
            this.checkInGridRowStyleManager = new CheckItemGridRowStyleManager(checkItemGridView);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void OnClosing(CancelEventArgs e)
        {
            // Disposes the style manager created in the constructor before the base closing logic
            // runs.
            this.checkInGridRowStyleManager.Dispose();
            base.OnClosing(e);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void SaleReceipCheckItemsViewForm_KeyUp(object sender, KeyEventArgs e)
        {
            // KeyPreview, set in the designer, lets the form see this key even while the grid has
            // focus.
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
                return;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void SaleReceipCheckItemsViewForm_Shown(object sender, System.EventArgs e)
        {
            this.checkItemGridControl.Focus();
        }
    }
}
