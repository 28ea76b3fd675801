using System;
using System.Linq;
using LanvoLix;
using Xunit;

namespace BelriRa.Tests
{
    [Collection("Database")]
    public class DatabaseTests
    {
        // Login looks the user up by name (LoginViewModel.LoginWithUserName); names compare case-insensitively as on SQL Server.
        [Fact]
        public void Login_FindsSeedUserByNameInAnyCase()
        {
            var name = SyncSeed.Seed.UserName.ToUpper();
            using (var db = new QuameniaKassaContext())
            {
                var user = db.Users.FirstOrDefault(c => c.UserName == name);
                Assert.NotNull(user);
                Assert.True(user.CheckPassword(SyncSeed.Seed.Password));
                Assert.False(user.CheckPassword("wrong"));
            }
        }

        // Stock: batches with their product, quantity summed from the batch operations; Cyrillic search ignores case.
        [Fact]
        public void Stock_SumsBatchOperationsPerBatch()
        {
            var search = "ПАРАЦЕТ";
            using (var db = new QuameniaKassaContext())
            {
                var stock = (from b in db.Batchs
                             join p in db.Products on b.ProductId equals p.Id
                             join o in db.BatchOperations.GroupBy(o => o.BatchId).Select(g => new { BatchId = g.Key, Quantity = g.Sum(o => o.Quantity), Count = g.Count() })
                                 on b.Id equals o.BatchId into ops
                             from o in ops.DefaultIfEmpty()
                             where p.Name.Contains(search)
                             orderby p.Name
                             select new { p.Name, b.SalePrice, Quantity = (decimal?)o.Quantity ?? 0 }).ToList();
                Assert.Equal("Парацетамол 500 мг №10", stock.Single().Name);
                Assert.Equal(20m, stock.Single().Quantity);
            }
        }

        // Views/BaseViewModel.cs asks the server for its time with SQL Server's "select getdate()".
        [Fact]
        public void GetDate_ReturnsServerLocalTime()
        {
            using (var db = new QuameniaKassaContext())
                Assert.InRange(db.Database.SqlQuery<DateTime>("select getdate()").First(), DateTime.Now.AddMinutes(-1), DateTime.Now.AddMinutes(1));
        }
    }
}
