using System;
using System.Linq;
using BelriRa.Views.ShiftView;
using LanvoLix;
using LanvoLix.Models.Documents;
using LanvoLix.Models.Settings;
using Xunit;

namespace BelriRa.Tests
{
    /// <summary>
    /// xUnit runs tests in one collection one at a time, so tests sharing the database don't
    /// interleave.
    /// </summary>
    [Collection("Database")]
    public class ShiftTests
    {
        // ShiftDetailView's open and close buttons: the closed shift holds its sales' payments by type, returns taken off.
        [Fact]
        public void OpenAndCloseShift_TotalsTheSalesMadeInIt()
        {
            using (var db = new QuameniaKassaContext()) AppStateManager.User = db.Users.First();
            var vm = new ShiftDetailViewModel(null);
            vm.LoadModel(null);
            vm.Model.BeginAmountInCash = 1000;
            vm.OpenShift();
            // Reload so Model carries the opened shift's Id and ShiftNumber, which the inserted
            // sales link to.
            vm.LoadModel(null);
            Assert.True(vm.IsShiftOpened);

            using (var db = new QuameniaKassaContext())
            {
                // The cast to int? makes an empty Sales table give 0 instead of throwing, so the
                // new sales continue numbering after any existing ones.
                var number = db.Sales.Max(s => (int?)s.Number) ?? 0;
                void Sale(SaleType type, params (PaymentTypeEnum type, decimal amount)[] payments)
                {
                    var sale = new Sale { Id = Guid.NewGuid(), ShiftId = vm.Model.Id, ShiftNumber = vm.Model.ShiftNumber, Number = ++number, Date = DateTime.Now, SaleState = SaleState.Close, SaleType = type, CreatedBy = AppStateManager.User.Name, UpdatedBy = AppStateManager.User.Name, SaleAmount = payments.Sum(p => p.amount) };
                    db.Sales.Add(sale);
                    foreach (var p in payments)
                        db.SalePayments.Add(new SalePayment { Id = Guid.NewGuid(), SaleId = sale.Id, PaymentTypeId = (int)p.type, Amount = p.amount });
                }
                Sale(SaleType.RetailSale, (PaymentTypeEnum.Naqt, 10000m), (PaymentTypeEnum.Uzcard, 5000m));
                Sale(SaleType.ReturnFromCustomer, (PaymentTypeEnum.Naqt, 2000m));
                db.SaveChanges();
            }

            vm.CheckForClose();
            vm.Model.EndAmountInCash = 9000;
            vm.CloseShift();
            vm.LoadModel(null);

            Assert.False(vm.IsShiftOpened);
            // Return amounts count against the totals: 10000 + 5000 - 2000 = 13000 in total and
            // 10000 - 2000 = 8000 in cash, while CashAtClosing is the 9000 entered at close.
            Assert.Equal((13000m, 8000m, 1, 1, 9000m), (vm.Model.TotalAmount, vm.Model.CashAmount, vm.Model.SalesCount, vm.Model.ReturnCount, vm.Model.CashAtClosing));
            using (var db = new QuameniaKassaContext())
            {
                var payments = db.ShiftPayments.Where(p => p.ShiftId == vm.Model.Id).ToDictionary(p => p.PaymentTypeId, p => p.Amount);
                Assert.Equal(8000m, payments[(int)PaymentTypeEnum.Naqt]);
                Assert.Equal(5000m, payments[(int)PaymentTypeEnum.Uzcard]);
            }
        }
    }
}
