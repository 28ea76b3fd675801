using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using BelriRa.Views.ClientWindow;
using BelriRa.Views.SaleView;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using Xunit;

namespace BelriRa.Tests
{
    [Collection("Database")]
    public class CustomerDisplayTests
    {
        // Экран покупателя → Открыть: with no sale open the total is 0 (not the designer's sample 100000.00); the lines a sale
        // tab sends it (PubSub, as SaleDetailForm.UpdateClientWindow does) show their name, price and VAT.
        [Fact]
        public void CustomerDisplay_ShowsTheLinesTheSaleSends()
        {
            var display = new ClientWindowForm();
            try
            {
                display.Show();
                T Field<T>(string name) => (T)typeof(ClientWindowForm).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(display);
                Assert.Equal(string.Format("{0:N}", 0m), Field<LabelControl>("lblTotalAmount").Text);

                PubSub.InvokeOnViewLoadSaleItems(new List<SaleItemModel> { new SaleItemModel { ProductName = "Но-шпа 40 мг №24", SalePrice = 21000m, VATAmount = 225m, TotalSoldPrice = 2100m } });
                var columns = new[] { "colShortName", "colPrice", "colTotalNDS" };
                Assert.Equal(new object[] { "Но-шпа 40 мг №24", 21000m, 225m }, columns.Select(c => display.gridView1.GetRowCellValue(0, Field<GridColumn>(c))));
            }
            finally
            {
                display.Close();
            }
        }
    }
}
