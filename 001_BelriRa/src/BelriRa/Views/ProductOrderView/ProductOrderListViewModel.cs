using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace BelriRa.Views.ProductOrderView
{
    /// <summary>
    /// The product orders (customers' requests for products) taken in a period.
    /// </summary>
    public class ProductOrderListViewModel : BaseViewModel
    {
        public ProductOrderListViewModel(ISynchronizeInvoke synchronizeInvoke) : base(synchronizeInvoke)
        {
            // Defaults to the last seven days, today included.
            DateFrom = DateTime.Today.AddDays(-7);
            DateTo = DateTime.Today;
            Orders = new List<ProductOrderModel>();
        }

        public DateTime DateFrom { get; set; }
        public DateTime DateTo { get; set; }
        public List<ProductOrderModel> Orders { get; set; }

        /// <summary>
        /// Orders not cancelled, from DateFrom through the whole day of DateTo, newest first.
        /// </summary>
        public void Load()
        {
            // Exclusive upper bound: a DateTo with any time of day still becomes midnight after
            // that day, so the whole day is included.
            var till = DateTo.Date.AddDays(1);
            using (var context = DbContext())
            {
                // DateFrom is compared as is, with any time part. The left joins keep orders with
                // no or unknown product; FactoryName is then null.
                Orders = (from o in context.ProductOrders
                          where !o.IsCancel && o.OrderTime >= DateFrom && o.OrderTime < till
                          join p in context.Products on o.ProductId equals p.Id into products
                          from p in products.DefaultIfEmpty()
                          join m in context.Manufacturers on p.ManufacturerId equals m.Id into factories
                          from m in factories.DefaultIfEmpty()
                          orderby o.OrderTime descending
                          select new ProductOrderModel
                          {
                              Id = o.Id, ProductGuid = o.ProductId, ProductName = o.ProductName, FactoryName = m.Name, Quantity = o.Quantity,
                              OrderTime = o.OrderTime, Notes = o.Notes, CreatedBy = o.CreatedBy,
                          }).ToList();
            }
            // Raised after the list is replaced, so bound views rebind to the new instance.
            RaisePropertyChanged(nameof(Orders));
        }
    }
}
