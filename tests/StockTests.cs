using System;
using System.Linq;
using BelriRa.Views.RestView;
using LanvoLix;
using LanvoLix.Models;
using Xunit;

namespace BelriRa.Tests
{
    [Collection("Database")]
    public class StockTests
    {
        // BatchRestService.GetBatchRest: the quantity left is the batch's operations summed, a sale counted out.
        [Fact]
        public void BatchRest_TakesSalesOffTheSupply()
        {
            using (var db = new QuameniaKassaContext())
            using (var tx = db.Database.BeginTransaction())
            {
                var batch = db.Batchs.First(b => db.Products.Any(p => p.Id == b.ProductId && p.Name.StartsWith("Парацетамол")));
                db.BatchOperations.Add(new BatchOperation { Id = Guid.NewGuid(), BatchId = batch.Id, DocType = DocType.Sale, DocId = Guid.NewGuid(), Quantity = 3, TimeStamp = DateTime.Now });
                db.SaveChanges();
                var rest = new BatchRestService(db).GetBatchRest(batch.Id);
                Assert.Equal("Парацетамол 500 мг №10", rest.ProductName);
                Assert.Equal(17m, rest.Quantity);
                tx.Rollback();
            }
        }

        // RestView's search box with no search settings file: "Парац" lists the paracetamol batch, clearing it lists all again.
        [Fact]
        public void StockSearch_FindsByNameWithNoSettingsFile()
        {
            var vm = new RestViewViewModel(null);
            vm.LoadRestData();
            var all = vm.Items.Count;
            vm.HandleSearchText("Парац");
            Assert.Equal("Парацетамол 500 мг №10", Assert.Single(vm.Items).ProductName);
            vm.HandleSearchText("");
            Assert.Equal(all, vm.Items.Count);
        }
    }
}
