using LanvoLix;
using LanvoLix.Models.Order;
using System;
using System.Linq;

namespace BelriRa.Services
{
    internal static class ProductOrderService
    {
        /// <summary>
        /// Automatic orders of products whose stock has fallen below their minimum.
        /// </summary>
        internal class ProductMiniMumService
        {
            private readonly QuameniaKassaContext db;

            public ProductMiniMumService(QuameniaKassaContext db)
            {
                this.db = db;
            }

            /// <summary>
            /// True when the product's stock is below its minimum (1 without a visible minimum)
            /// and no automatic order of it is waiting to be sent.
            /// </summary>
            public bool IsProductAutoOrder(Guid productId)
            {
                var minimum = db.ProductMinimums.Where(x => x.ProductId == productId && !x.IsHidden).Select(x => (decimal?)x.MinimumQuantity).FirstOrDefault() ?? 1;
                var rest = new BatchRestService(db).Rest.Where(x => x.ProductId == productId).Sum(x => (decimal?)x.Quantity) ?? 0;
                return rest < minimum && !db.ProductOrders.Any(x => x.ProductId == productId && x.OrderType == ProductOrderType.Auto && !x.IsSynced && !x.IsCancel);
            }

            /// <summary>
            /// Records an automatic order of the given quantity.
            /// </summary>
            public void InsertProductMinimum(Guid productId, decimal quantity)
            {
                db.ProductOrders.Add(new ProductOrder
                {
                    Id = Guid.NewGuid(),
                    ProductId = productId,
                    ProductName = db.Products.Where(x => x.Id == productId).Select(x => x.Name).FirstOrDefault(),
                    Quantity = quantity,
                    OrderTime = DateTime.Now,
                    CreatedBy = AppStateManager.User.Name,
                    OrderType = ProductOrderType.Auto
                });
                db.SaveChanges();
            }
        }
    }
}
