using System;
using System.Linq;
using BelriRa.Views.RestView;
using BelriRa.Views.SaleView;
using LanvoLix;
using LanvoLix.Models.Documents;
using Xunit;

namespace BelriRa.Tests
{
    [Collection("Database")]
    public class SaleTests
    {
        // A sale made as SaleDetailForm makes it: a new receipt, a batch from the stock query added, its
        // quantity changed, the receipt saved (parked for payment); the lines and the stock left follow.
        [Fact]
        public void Sale_AddChangeQuantitySave_TakesItsStock()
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
            RestModel rest;
            using (var db = new QuameniaKassaContext())
                rest = new BatchRestService(db).Rest.First(r => r.ProductName.StartsWith("Аспирин"));
            var lineId = vm.AddItem(rest.BatchId, 2);
            vm.UpdateItemQuantity(lineId, 3);
            vm.Delay();
            vm.Load();

            var line = vm.Items.Single();
            Assert.Equal(3m, line.Quantity);
            Assert.Equal(3 * rest.PriceSales, line.TotalSoldPrice);
            Assert.Equal(SaleState.Delay, vm.Model.ReceiptState);
            using (var db = new QuameniaKassaContext())
            {
                Assert.Equal(rest.Quantity - 3, new BatchRestService(db).GetBatchRest(rest.BatchId).Quantity);
                db.Shifts.Find(shift.Id).ClosedAt = DateTime.Now;
                db.SaveChanges();
            }
        }
    }
}
