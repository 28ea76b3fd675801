/*
 * Flags a product as short when it sold recently, its positive batch stock totals under one unit,
 * and nobody has ordered it since the start of yesterday.
 */
using System;
using System.Linq;
using LanvoLix;
using BelriRa;
using BelriRa.Views.RestView;

namespace BelriRa.Services
{
    internal class ProductShortageService
    {
        private QuameniaKassaContext context;

        public ProductShortageService(QuameniaKassaContext context)
        {
            this.context = context;
        }

        public bool IsShortage(Guid productId)
        {
            var num = false;
            var restModels = new BatchRestService(this.context).Rest.Where(p => p.ProductId == productId && p.Quantity > 0M).ToList();
            // Any positive batch marked as an assortment exception exempts the product outright.
            if (restModels.Any(p => p.IsAssortmentExceptions))
                return false;
            var nullable = restModels.Sum(p => (decimal?)p.Quantity);
            var salesFrom = DateTime.Today.AddDays(-10.0);
            // Only sales with state 1, dated after midnight ten days ago and before now, count.
            bool flag = this.context.Sales.Join(this.context.SaleItems, p => p.Id, p => p.SaleId, (s, i) => new
            {
                s = s,
                i = i
            }).Where(pm => pm.s.Date < DateTime.Now && pm.s.Date > salesFrom && pm.i.ProductId == productId && (int)pm.s.SaleState == 1).Select(pm => pm.i).Any();
            var fromDate = DateTime.Today.AddDays(-1.0);
            bool ordered = this.context.ProductOrders.Any(p => p.ProductId == (Guid?)productId && p.OrderTime > fromDate);
            // E.g. stock 0.5, a sale three days ago and no recent order gives true.
            if (flag && nullable.GetValueOrDefault() < 1M && !ordered)
                num = true;
            return num;
        }
    }
}
