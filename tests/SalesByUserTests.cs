using System;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BelriRa.Views.Reports.SalesByUser;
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
    public class SalesByUserTests
    {
        // SalesByUserListView's load: one row per day, cashier and document type, with the amounts by payment type.
        [Fact]
        public void LoadItems_TotalsTheCashiersDocumentsByPaymentType()
        {
            // A fresh user id keeps the filter to the three sales added here.
            var userId = Guid.NewGuid();
            using (var db = new QuameniaKassaContext())
            {
                var number = db.Sales.Max(s => (int?)s.Number) ?? 0;
                void Sale(SaleState state, decimal cash, decimal card)
                {
                    var sale = new Sale { Id = Guid.NewGuid(), ShiftId = Guid.NewGuid(), Number = ++number, Date = DateTime.Now, SaleState = state, SaleType = SaleType.RetailSale, CreatedBy = "Кассир", UpdatedBy = "Кассир", UserId = userId, ItemsCount = 1, SaleAmount = cash + card };
                    db.Sales.Add(sale);
                    db.SalePayments.Add(new SalePayment { Id = Guid.NewGuid(), SaleId = sale.Id, PaymentTypeId = (int)PaymentTypeEnum.Naqt, Amount = cash });
                    db.SalePayments.Add(new SalePayment { Id = Guid.NewGuid(), SaleId = sale.Id, PaymentTypeId = (int)PaymentTypeEnum.Uzcard, Amount = card });
                }
                Sale(SaleState.Close, 3000m, 2000m);
                // Checked sales count along with Close. Expected: 2 sales, 5000 + 1000 = 6000 in
                // all, 3000 + 1000 = 4000 cash, 2000 card.
                Sale(SaleState.Checked, 1000m, 0m);
                Sale(SaleState.Open, 7000m, 0m); // not paid yet: left out
                db.SaveChanges();
            }

            var vm = new SalesByUserViewModel(null);
            vm.Filter.UserId = userId;
            vm.LoadItems();

            var row = Assert.Single(vm.Items);
            Assert.Equal(("Кассир", 2, 6000m, 4000m, 2000m), (row.UpdatedBy, row.SalesCount, row.Amount, row.PaymentCash, row.PaymentUzCard));
            // No Click payment exists, so the sum is null rather than 0.
            Assert.Null(row.PaymentClick);
        }

        // Отчёты → Продажи по пользователям: the period in its date editors, the cashier picked by name in its box and
        // «Загрузить» list that cashier's sales of the day as one row with the cashier, the receipt count and the total;
        // «Все» then lists every cashier, and Excel saves those rows.
        [Fact]
        public void Report_ListsTheChosenCashiersSalesOfThePeriod()
        {
            var day = DateTime.Today.AddDays(-5);
            LanvoLix.Models.UserAuthentification.AppUser admin;
            using (var db = new QuameniaKassaContext())
            {
                admin = db.Users.First();
                var number = db.Sales.Max(s => (int?)s.Number) ?? 0;
                // The admin has two sales, 2000 + 3000 = 5000, that must merge into one row.
                // Another cashier's 7000 shows only under «Все».
                foreach (var (user, name, amount) in new[] { (admin.Id, admin.Name, 2000m), (admin.Id, admin.Name, 3000m), (Guid.NewGuid(), "Кассир", 7000m) })
                    db.Sales.Add(new Sale { Id = Guid.NewGuid(), ShiftId = Guid.NewGuid(), Number = ++number, Date = day.AddHours(10), SaleState = SaleState.Close, SaleType = SaleType.RetailSale, CreatedBy = name, UpdatedBy = name, UserId = user, ItemsCount = 1, SaleAmount = amount });
                db.SaveChanges();
            }

            using (var report = new SalesByUserListView())
            {
                T Field<T>(string name) => (T)typeof(SalesByUserListView).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(report);
                void Until(Func<bool> done) { for (var deadline = DateTime.Now.AddSeconds(30); !done() && DateTime.Now < deadline;) Application.DoEvents(); }
                void Enter(string editor, object value) { var e = Field<BaseEdit>(editor); e.EditValue = value; e.DoValidate(); }
                report.Show();
                // This checks that the editor being typed into is the one laid out under the «От
                // даты» label.
                Assert.Same(Field<BaseEdit>("edFromDate"), Field<DevExpress.XtraLayout.LayoutControlItem>("lcFromDate").Control); // the editor under «От даты»
                Enter("edFromDate", day);
                // One millisecond before the next midnight ends the period at the end of the day.
                Enter("edToDate", day.AddDays(1).AddMilliseconds(-1));
                // The lookup must have loaded the users before admin.Id can be chosen; until then
                // the id shows no name.
                Until(() => report.Enabled && Field<LookUpEdit>("userLookUpEdit").Properties.GetDisplayText(admin.Id) == admin.Name);
                Enter("userLookUpEdit", admin.Id);
                Field<SimpleButton>("faq").PerformClick();
                var rows = Field<GridView>("gridView1");
                // Rows appearing is not enough; the report is enabled again only once the load has
                // ended.
                Until(() => rows.RowCount > 0 && report.Enabled);

                Assert.Equal(1, rows.RowCount);
                var columns = new[] { "usernameColumn", "operationCountColumn", "recordClosedColumn" };
                Assert.Equal(new object[] { admin.Name, 2, 5000m }, columns.Select(c => rows.GetRowCellValue(0, Field<GridColumn>(c))));

                // «Все», picked in the box, lists every cashier.
                Field<LookUpEdit>("userLookUpEdit").Controls.OfType<ComboBox>().Single().SelectedIndex = 0;
                Field<SimpleButton>("faq").PerformClick();
                Until(() => rows.RowCount == 2 && report.Enabled);
                // The test expects the admin's row before the other cashier's row.
                Assert.Equal(new object[] { admin.Name, "Кассир" }, new[] { 0, 1 }.Select(r => rows.GetRowCellValue(r, Field<GridColumn>("usernameColumn"))));

                // Excel after that load: the file named in its save dialog holds the rows on screen.
                var file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xlsx");
                // PerformClick blocks in the modal save dialog, whose message loop still runs this
                // timer. Every 200 ms it looks for the file-name box and fills it once, then stops
                // itself.
                using (var answer = new Timer { Interval = 200, Enabled = true })
                {
                    answer.Tick += (s, e) =>
                    {
                        var name = Application.OpenForms.Cast<Form>().Where(f => f.Modal).SelectMany(OnlinePaymentTests.Controls).OfType<ComboBox>().FirstOrDefault(b => b.Text.StartsWith("Продажа по кассирам"));
                        if (name == null) return;
                        answer.Stop();
                        name.Text = file;
                        name.FindForm().AcceptButton.PerformClick();
                    };
                    Field<SimpleButton>("printExcelButton").PerformClick();
                }
                using (var xlsx = new ZipArchive(File.OpenRead(file)))
                using (var sheet = new StreamReader(xlsx.GetEntry("xl/worksheets/sheet1.xml").Open()))
                {
                    var cells = sheet.ReadToEnd();
                    // The amounts are searched as the text "5000" and "7000" in the sheet's XML.
                    Assert.All(new[] { admin.Name, "Кассир", "5000", "7000" }, s => Assert.Contains(s, cells));
                }
                File.Delete(file);
            }
        }
    }
}
