/*
 * Backs a manual product order screen. The constructor starts a new order with a fresh id and zero
 * quantity, and loads batch rests with positive quantity. Save stamps the order with the current
 * user, local time and manual type, adjusts the quantity and inserts it. Unprocessed search
 * history entries are loaded into a list, and SearchRest writes each entry's Processed flag back
 * through MakeProcessed. The two row classes below build a display name from the product and
 * factory names.
 */
using LanvoLix;
using LanvoLix.Models;
using LanvoLix.Models.Order;
using BelriRa.Views.RestView;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace BelriRa.Views.ProductOrderView
{
    public class ProductOrderViewModel : BaseViewModel
    {
        public List<RestModel> BatchRests { get; set; }

        public ProductOrder Model { get; set; }

        /// <summary>
        /// Both lists start empty rather than null. BatchRests is materialized with ToList while
        /// the context is still open, because the context is disposed at the end of the using
        /// block.
        /// </summary>
        public ProductOrderViewModel(ISynchronizeInvoke synchronizeInvoke) : base(synchronizeInvoke)
        {
            SearchResult = new List<ProductLookUpModel>();
            ProductSearchHistory = new List<ProductSearchHistory>();

            Model = new ProductOrder();
            Model.Id = Guid.NewGuid();
            Model.Quantity = 0;

            using (var db = DbContext())
            {
                var batchRestService = new BatchRestService(db);
                BatchRests =
                    batchRestService.Rest.Where(x => x.Quantity > 0).ToList();
            }
        }


        public void Save()
        {
            using (var db = DbContext())
            {
                Model.CreatedBy = AppStateManager.User.Name;
                Model.OrderTime = DateTime.Now;
                // A negative quantity is made positive and zero becomes 1, so -2.5 is stored as
                // 2.5 and 0 as 1.
                Model.Quantity = Math.Abs(Model.Quantity);
                Model.OrderType = ProductOrderType.Manual;

                if (Model.Quantity == 0)
                {
                    Model.Quantity = 1;
                }

                db.ProductOrders.Add(Model);
                db.SaveChanges();
            }
        }


        public List<ProductLookUpModel> SearchResult { get; set; }
        public List<LanvoLix.Models.Order.ProductSearchHistory> ProductSearchHistory { get; set; }

        public void LoadProductSearchHistory()
        {
            using (var db = DbContext())
            {
                // This replaces the list reference rather than filling the old list, so the change
                // notification below is what tells listeners a new list exists.
                ProductSearchHistory = db.ProductSearchHistories.Where(x => x.Processed == false).ToList();
            }
            RaisePropertyChanged(nameof(ProductSearchHistory));
        }

        public void MakeProcessed(Guid orderTmpId, bool processed)
        {
            using (var db = DbContext())
            {
                // An unknown id returns without saving anything.
                var history = db.ProductSearchHistories.FirstOrDefault(x => x.Id == orderTmpId);

                if (history == null)
                {
                    return;
                }

                history.Processed = processed;
                db.SaveChanges();
            }
        }

        internal void SearchRest()
        {
            // Each entry opens its own context and calls SaveChanges once, so n entries cost n
            // lookups and n saves. The value written is whatever Processed currently holds in
            // memory.
            foreach (var hist in ProductSearchHistory)
            {
                MakeProcessed(hist.Id, hist.Processed);
            }
        }
    }

    public class ProductLookUpModel
    {
        public Guid? ProductId { get; set; }
        public string ProductName { get; set; }
        [DisplayName("Производитель")]
        public string FactoryName { get; set; }
        [DisplayName("Наименование")]
        public string ProductDisplayName 
        {
            get
            {
                // With ProductName "Tea" and FactoryName "North" the result is "Tea (North)". A
                // null or empty factory gives the product name alone.
                if(String.IsNullOrEmpty(FactoryName))
                {
                    return ProductName;
                }
                else
                {
                    return $"{ProductName} ({FactoryName})";
                }
            }
        }

        public string Barcode { get; set; }

        public bool HasHistory { get; set; }
        [DisplayName("Варианты поиска")]
        public string SearchVariants { get; set; }

        [DisplayName("Варианты поиска производитель")]
        public string FactorySearchVariants { get; set; }
        [DisplayName("Остаток")]
        public decimal? Quantity { get; set; }
    }

    public class ProductOrderModel
    {
        public Guid Id { get; set; }
        public Guid? ProductGuid { get; set; }
        [DisplayName("Наименование")]
        public string ProductDisplayName
        {
            // Builds the name the same way as ProductLookUpModel.ProductDisplayName.
            get
            {
                if (String.IsNullOrEmpty(FactoryName))
                {
                    return ProductName;
                }
                else
                {
                    return $"{ProductName} ({FactoryName})";
                }
            }
        }
        [DisplayName("Наименование")]
        public string ProductName { get; set; }
        [DisplayName("Производитель")]
        public string FactoryName { get; set; }
        /// <summary>
        /// The n3 format shows three decimals with group separators, so 1.5 is displayed as 1.500.
        /// </summary>
        [System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "n3")]
        [DisplayName("Кол-во")]
        public decimal Quantity { get; set; }
        [DisplayName("Добавлено")]
        public DateTime OrderTime { get; set; }
        [DisplayName("Примечания")]
        public string Notes { get; set; }
        [DisplayName("Добавил")]
        public string CreatedBy { get; set; }
    }
}
