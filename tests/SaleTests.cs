using System;
using System.Linq;
using BelriRa.Views.RestView;
using BelriRa.Views.SaleView;
using LanvoLix;
using LanvoLix.Models.Documents;
using LanvoLix.Models.Settings;
using Xunit;

namespace BelriRa.Tests
{
    [Collection("Database")]
    public class SaleTests
    {
        // A sale made as SaleDetailForm makes it, in an open shift: a new receipt, a batch from the stock query added,
        // its quantity changed, the receipt saved (parked for payment), the shift closed. Gives the sale's view model and the batch.
        internal static SaleDetailViewModel ParkedSale(out RestModel rest)
        {
            var shift = new Shift { Id = Guid.NewGuid(), OpenedAt = DateTime.Now, OpenedBy = "Администратор" };
            using (var db = new QuameniaKassaContext())
            {
                AppStateManager.User = db.Users.First();
                shift.Number = (db.Shifts.Max(s => (int?)s.Number) ?? 0) + 1;
                db.Shifts.Add(shift);
                db.SaveChanges();
            }
            var vm = new SaleDetailViewModel(null);
            vm.New();
            vm.Load();
            using (var db = new QuameniaKassaContext())
                rest = new BatchRestService(db).Rest.First(r => r.ProductName.StartsWith("Аспирин"));
            var lineId = vm.AddItem(rest.BatchId, 2);
            vm.UpdateItemQuantity(lineId, 3);
            vm.Delay();
            vm.Load();
            using (var db = new QuameniaKassaContext())
            {
                db.Shifts.Find(shift.Id).ClosedAt = DateTime.Now;
                db.SaveChanges();
            }
            return vm;
        }

        [Fact]
        public void Sale_AddChangeQuantitySave_TakesItsStock()
        {
            var vm = ParkedSale(out var rest);

            var line = vm.Items.Single();
            Assert.Equal(3m, line.Quantity);
            Assert.Equal(3 * rest.PriceSales, line.TotalSoldPrice);
            Assert.Equal(SaleState.Delay, vm.Model.ReceiptState);
            using (var db = new QuameniaKassaContext())
                Assert.Equal(rest.Quantity - 3, new BatchRestService(db).GetBatchRest(rest.BatchId).Quantity);
        }

        // PaymentForm's cash payment: the tendered cash covers the sale, ConfirmPayment stores the cash payment (not the
        // change), closes the sale at the server time and activates its stock movement.
        [Fact]
        public void CashPayment_Confirmed_ClosesTheSaleAndActivatesItsStock()
        {
            var sale = ParkedSale(out var rest);
            var payment = new SalePaymentViewModel(null, PaymentTypeEnum.Naqt);
            payment.Load(sale.Model.Id);
            payment.Cash = payment.Amount + 1000;
            payment.ValidateSale();
            payment.ConfirmPayment();

            using (var db = new QuameniaKassaContext())
            {
                Assert.Equal(SaleState.Close, db.Sales.Find(sale.Model.Id).SaleState);
                var paid = db.SalePayments.Where(p => p.SaleId == sale.Model.Id).ToList();
                Assert.Equal(((int)PaymentTypeEnum.Naqt, 3 * rest.PriceSales), (paid.Single().PaymentTypeId, paid.Single().Amount));
                Assert.True(db.BatchOperations.Where(o => o.DocId == sale.Model.Id).All(o => o.IsActivated));
            }
        }
    }
}
