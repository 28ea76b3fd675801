using System;
using System.Linq;
using BelriRa.Views.Reports.SalesByUser;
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
                Sale(SaleState.Checked, 1000m, 0m);
                Sale(SaleState.Open, 7000m, 0m); // not paid yet: left out
                db.SaveChanges();
            }

            var vm = new SalesByUserViewModel(null);
            vm.Filter.UserId = userId;
            vm.LoadItems();

            var row = Assert.Single(vm.Items);
            Assert.Equal(("Кассир", 2, 6000m, 4000m, 2000m), (row.UpdatedBy, row.SalesCount, row.Amount, row.PaymentCash, row.PaymentUzCard));
            Assert.Null(row.PaymentClick);
        }
    }
}
