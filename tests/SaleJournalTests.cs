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
using LanvoLix.Models.Settings;
using Xunit;

namespace BelriRa.Tests
{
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
                number = (db.Sales.Max(s => (int?)s.Number) ?? 0) + 1;
                var sale = new Sale { Id = Guid.NewGuid(), ShiftId = Guid.NewGuid(), Number = number, Date = day.AddHours(10), SaleState = SaleState.Close, SaleType = SaleType.RetailSale, CreatedBy = "Кассир", UpdatedBy = "Кассир", UserId = Guid.NewGuid(), ItemsCount = 2, SaleAmount = 5000m };
                db.Sales.Add(sale);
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
                from.DoValidate();
                Field<SimpleButton>("findButton").PerformClick();
                var sales = Field<GridView>("saleListView");
                int row;
                for (var deadline = DateTime.Now.AddSeconds(30); ((row = sales.LocateByValue("Number", number)) < 0 || !journal.Enabled) && DateTime.Now < deadline;)
                    Application.DoEvents();

                var columns = new[] { "saleUserColumn", "saleStateColumn", "saleItemCountColumn", "amountColumn", "saleCashColumn", "saleUzcardColumn" };
                Assert.Equal(new object[] { "Кассир", SaleState.Close, 2, 5000m, 3000m, 2000m }, columns.Select(c => sales.GetRowCellValue(row, Field<GridColumn>(c))));
            }
        }
    }
}
