/*
 * Each test seeds sales on its own past day (three, four or six days back) and opens the sale
 * journal window. It reads the window's private editors, buttons and grids by reflection, sets the
 * period, presses «Найти», and pumps the message loop until the grid has loaded. The return-button
 * test swaps the shared UserPermisionManager.Permissions and puts the old list back afterwards.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BelriRa.Views.SaleView;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using LanvoLix;
using LanvoLix.Models.Documents;
using LanvoLix.Models.Refs;
using LanvoLix.Models.Settings;
using Xunit;

namespace BelriRa.Tests
{
    /// <summary>
    /// xUnit runs the tests of one collection one after another, so they never touch the shared
    /// database at the same time.
    /// </summary>
    [Collection("Database")]
    public class SaleJournalTests
    {
        // Продажа → Журнал продаж: the period typed into its date editors and «Найти» list that day's sale, whose columns show
        // its cashier, state, item count, total and cash and card payments.
        [Fact]
        public void Journal_ListsTheSalesOfThePeriodWithTheirCashierAndAmounts()
        {
            var day = DateTime.Today.AddDays(-3);
            int number;
            using (var db = new QuameniaKassaContext())
            {
                // The next free number, or 1 when the table is empty; the row is later found in
                // the grid by this number.
                number = (db.Sales.Max(s => (int?)s.Number) ?? 0) + 1;
                // CreatedBy gives the cashier column its expected value; ItemsCount 2 and
                // SaleAmount 5000 are checked below.
                var sale = new Sale { Id = Guid.NewGuid(), ShiftId = Guid.NewGuid(), Number = number, Date = day.AddHours(10), SaleState = SaleState.Close, SaleType = SaleType.RetailSale, CreatedBy = "Кассир", UpdatedBy = "Кассир", UserId = Guid.NewGuid(), ItemsCount = 2, SaleAmount = 5000m };
                db.Sales.Add(sale);
                // 3000 in cash plus 2000 by card adds up to the 5000 total, and each part is
                // expected in its own column.
                db.SalePayments.Add(new SalePayment { Id = Guid.NewGuid(), SaleId = sale.Id, PaymentTypeId = (int)PaymentTypeEnum.Naqt, Amount = 3000m });
                db.SalePayments.Add(new SalePayment { Id = Guid.NewGuid(), SaleId = sale.Id, PaymentTypeId = (int)PaymentTypeEnum.Uzcard, Amount = 2000m });
                db.SaveChanges();
            }

            using (var journal = new SaleListView())
            {
                T Field<T>(string name) => (T)typeof(SaleListView).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(journal);
                journal.Show();
                var from = Field<DateEdit>("startDateTime");
                from.EditValue = day;
                // DoValidate commits the typed date, as leaving the editor would; only the start
                // of the period is set here.
                from.DoValidate();
                Field<SimpleButton>("findButton").PerformClick();
                var sales = Field<GridView>("saleListView");
                int row;
                // Waits until the row with this number is listed and the window is enabled again,
                // or for 30 seconds; on a timeout row stays negative and the assertion fails.
                for (var deadline = DateTime.Now.AddSeconds(30); ((row = sales.LocateByValue("Number", number)) < 0 || !journal.Enabled) && DateTime.Now < deadline;)
                    Application.DoEvents();

                var columns = new[] { "saleUserColumn", "saleStateColumn", "saleItemCountColumn", "amountColumn", "saleCashColumn", "saleUzcardColumn" };
                // The expected values follow the order of the columns array.
                Assert.Equal(new object[] { "Кассир", SaleState.Close, 2, 5000m, 3000m, 2000m }, columns.Select(c => sales.GetRowCellValue(row, Field<GridColumn>(c))));
            }
        }

        // «Найти» in a journal opened on today's sales shows the lines of the sale it leaves focused: their manufacturer,
        // pieces in a pack, expiry, sums before and after the discount, cost and VAT.
        [Fact]
        public void Journal_FocusedSale_ShowsItsLinesSums()
        {
            var day = DateTime.Today.AddDays(-4);
            int number;
            DateTime? expiry;
            using (var db = new QuameniaKassaContext())
            {
                number = (db.Sales.Max(s => (int?)s.Number) ?? 0) + 1;
                var batch = db.Batchs.First();
                // The batch's expiry is kept so the item's expiry column can be compared with it.
                expiry = batch.ShelfLife;
                var maker = new Manufacturer { Id = Guid.NewGuid(), Name = "Гедеон Рихтер" };
                var product = new Product { Id = Guid.NewGuid(), Name = "Но-шпа", ManufacturerId = maker.Id, UnitId = db.Units.First().Id };
                var sale = new Sale { Id = Guid.NewGuid(), ShiftId = Guid.NewGuid(), Number = number, Date = day.AddHours(10), SaleState = SaleState.Close, SaleType = SaleType.RetailSale, CreatedBy = "Кассир", UpdatedBy = "Кассир", UserId = Guid.NewGuid(), ItemsCount = 1, SaleAmount = 6300m };
                db.Manufacturers.Add(maker);
                db.Products.Add(product);
                db.Sales.Add(sale);
                // This second sale is dated today, outside the searched day, so that day's search
                // should still list one row.
                db.Sales.Add(new Sale { Id = Guid.NewGuid(), ShiftId = Guid.NewGuid(), Number = number + 1, Date = DateTime.Now, SaleState = SaleState.Close, SaleType = SaleType.RetailSale, CreatedBy = "Кассир", UpdatedBy = "Кассир", UserId = Guid.NewGuid() });
                // 2 packs × 3500 = 7000 before the discount; 7000 − 700 = 6300 after it. These are
                // the values of the sum and amount columns.
                db.SaleItems.Add(new SaleItem { Id = Guid.NewGuid(), SaleId = sale.Id, BatchId = batch.Id, ProductId = product.Id, ProductName = "Но-шпа", Quantity = 2m, PieceCount = 10, SalePrice = 3500m, SaleAmount = 7000m, DiscountAmount = 700m, SoldAmount = 6300m, BuyAmount = 5600m, VATAmount = 675m });
                db.SaveChanges();
            }

            using (var journal = new SaleListView())
            {
                T Field<T>(string name) => (T)typeof(SaleListView).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(journal);
                var sales = FindDay(journal, day, 1);

                // After the search, the focused row is the seeded sale, so line row 0 of
                // saleItemView belongs to it.
                Assert.Equal(number, ((SaleModel)sales.GetFocusedRow()).Number);
                var columns = new[] { "itemManufacturerColumn", "itemUnitsInPackColumn", "itemExpiryDateColumn", "itemSumColumn", "itemAmountColumn", "itemCostColumn", "itemVatColumn" };
                Assert.Equal(new object[] { "Гедеон Рихтер", 10, expiry, 7000m, 6300m, 5600m, 675m }, columns.Select(c => Field<GridView>("saleItemView").GetRowCellValue(0, Field<GridColumn>(c))));
            }
        }

        // The journal shown, the day typed into both its date editors and «Найти» pressed; gives its sales grid once that
        // lists the day's rows.
        static GridView FindDay(SaleListView journal, DateTime day, int rows)
        {
            T Field<T>(string name) => (T)SellingTests.Field(journal, name);
            journal.Show();
            // Waits for the window's first load to finish before typing the period.
            while (!journal.Enabled)
                Application.DoEvents();
            // Both ends of the period are set to the same day, so the search covers that day
            // alone.
            foreach (var editor in new[] { "startDateTime", "endDateTime" })
            {
                Field<DateEdit>(editor).EditValue = day;
                Field<DateEdit>(editor).DoValidate();
            }
            Field<SimpleButton>("findButton").PerformClick();
            var sales = Field<GridView>("saleListView");
            // Returns the grid even after the 30-second deadline; the caller's assertions then
            // fail on the row count.
            for (var deadline = DateTime.Now.AddSeconds(30); (sales.RowCount != rows || !journal.Enabled) && DateTime.Now < deadline;)
                Application.DoEvents();
            return sales;
        }

        // «Возврат» shows only with the return right, whatever other journal rights the user holds, and is enabled for a paid
        // sale, not for a paid return.
        [Fact]
        public void Journal_ReturnButton_NeedsTheReturnRight_AndIsForASaleOnly()
        {
            var day = DateTime.Today.AddDays(-6);
            // The permissions are shared static state, so the current list is kept here and
            // restored in finally.
            var kept = UserPermisionManager.Permissions;
            using (var db = new QuameniaKassaContext())
            {
                AppStateManager.User = db.Users.First();
                var userId = AppStateManager.User.Id;
                // The first user's stored rights; they are expected to include the return right.
                UserPermisionManager.Permissions = db.Permissions.Where(p => p.UserId == userId).ToList();
                var number = (db.Sales.Max(s => (int?)s.Number) ?? 0) + 1;
                // A sale and a return with consecutive numbers on the same day.
                foreach (var type in new[] { SaleType.RetailSale, SaleType.ReturnFromCustomer })
                    db.Sales.Add(new Sale { Id = Guid.NewGuid(), ShiftId = Guid.NewGuid(), Number = number++, Date = day.AddHours(10), SaleState = SaleState.Close, SaleType = type, CreatedBy = "Кассир", UpdatedBy = "Кассир", UserId = userId });
                db.SaveChanges();
            }
            try
            {
                using (var journal = new SaleListView())
                {
                    var sales = FindDay(journal, day, 2);
                    var returnButton = (SimpleButton)SellingTests.Field(journal, "returnButton");
                    bool EnabledOn(SaleType type)
                    {
                        // Focusing the row of the given type refreshes the button's Enabled state,
                        // which is read back right away.
                        sales.FocusedRowHandle = sales.LocateByValue("SaleType", type);
                        return returnButton.Enabled;
                    }
                    Assert.Equal((true, false), (EnabledOn(SaleType.RetailSale), EnabledOn(SaleType.ReturnFromCustomer)));
                }

                // Only the return right is removed; every other right stays.
                UserPermisionManager.Permissions = UserPermisionManager.Permissions.Where(p => p.Name != PermissionTable.SALE_REPORT_ALLOW_RETURN_DOCUMENT).ToList();
                // A new journal is built so that it reads the reduced list.
                using (var journal = new SaleListView())
                    Assert.Equal(DevExpress.XtraLayout.Utils.LayoutVisibility.Never, ((DevExpress.XtraLayout.LayoutControlItem)SellingTests.Field(journal, "returnButtonItem")).Visibility);
            }
            finally
            {
                UserPermisionManager.Permissions = kept;
            }
        }
    }
}
