/*
 * Colors the cells of a sale-item grid view. The constructor subscribes to the view's RowCellStyle
 * event and Dispose unsubscribes, so Dispose must be called to detach the handler. Each data row
 * is cast to SaleItemModel, and the column being drawn decides the style. It highlights fractional
 * quantities, empty product labels, applied discounts and shelf-life bands from expired up to
 * eight months ahead.
 */
using DevExpress.XtraGrid.Views.Grid;
using BelriRa.Views.SaleView;
using System;
using System.Drawing;

namespace BelriRa
{
    public class CheckItemGridRowStyleManager : IDisposable
    {
        private GridView Grid;

        public CheckItemGridRowStyleManager(GridView grid)
        {
            Grid = grid;
            if (Grid != null)
            {
                Grid.RowCellStyle += Grid_RowCellStyle;
            }
        }
        

        public void Dispose()
        {
            if (Grid != null)
            {
                Grid.RowCellStyle -= Grid_RowCellStyle;
            }
        }

        private void Grid_RowCellStyle(object sender, RowCellStyleEventArgs e)
        {
            var grid = (GridView)sender;
            // Negative handles are not data rows and have no SaleItemModel behind them, so they
            // are skipped before the cast.
            if (e.RowHandle < 0) return;
            var model = (SaleItemModel)grid.GetRow(e.RowHandle);

            // The integer cast drops the fraction, so 2.5 minus 2 leaves 0.5 and turns the cell
            // red, while 3.0 leaves it unchanged.
            if (e.Column.FieldName == nameof(SaleItemModel.Quantity)
                && model.Quantity - (int)model.Quantity > 0)
            {
                e.Appearance.ForeColor = Color.Red;
            }

            if (e.Column.FieldName == nameof(SaleItemModel.ProductLabel)
             && string.IsNullOrEmpty(model.ProductLabel))
            {
                e.Appearance.BackColor = Color.Yellow;
            }

            if (e.Column.FieldName == nameof(SaleItemModel.DiscountAmount) ||
                e.Column.FieldName == nameof(SaleItemModel.DiscountPercentage) ||
                e.Column.FieldName == nameof(SaleItemModel.Discount))
            {
                // All three discount columns are tinted together whenever any one of the three
                // values is nonzero.
                if (model.Discount != 0 || model.DiscountPercentage != 0 || model.DiscountAmount != 0)
                {
                    e.Appearance.BackColor = Color.CadetBlue;
                }
            }

            if (e.Column.FieldName == nameof(SaleItemModel.ShelfLife))
            {
                var date = model.ShelfLife;
                var today = DateTime.Today;
                if (date.HasValue)
                {
                    // Bands are checked from nearest to farthest, so only the first match applies.
                    // A date five weeks ahead fails the one-month test but passes the three-month
                    // test and turns orange. Dates eight months or more away keep the default
                    // style.
                    if (date <= today)
                    {
                        e.Appearance.BackColor = ColorTranslator.FromHtml("#c11706");
                        e.Appearance.ForeColor = Color.White;
                    }
                    else if (date < today.AddMonths(1))
                    {
                        e.Appearance.BackColor = Color.Pink;
                    }
                    else if (date < today.AddMonths(3))
                    {
                        e.Appearance.BackColor = Color.Orange;
                    }
                    else if (date < today.AddMonths(6))
                    {
                        e.Appearance.BackColor = ColorTranslator.FromHtml("#F7F78C");
                    }
                    else if (date < today.AddMonths(8))
                    {
                        e.Appearance.BackColor = ColorTranslator.FromHtml("#1C911D");
                    }
                }
            }
        }
    }
}
