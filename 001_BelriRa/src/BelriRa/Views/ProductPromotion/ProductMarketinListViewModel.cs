/*
 * Loads two read-only grids from the database on demand: the promotions in force today for the
 * current branch, and the signed-in user's sold lines this month that carry a marketing score.
 * Each load method opens its own short-lived context, materialises the query into a list, stores
 * it through the property and then raises the change notification itself. The property setters
 * raise nothing, so bindings refresh only through the load methods. The branch and user are read
 * from AppStateManager at call time, so a reload after either changes picks up the new value.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Linq;
using BelriRa.Views.RestView;

namespace BelriRa.Views.ProductPromotion
{
    public class ProductMarketinListViewModel : BaseViewModel
    {
        private List<ProductMarketingModel> _Items;
        private List<ProductMaketingMyScoreModel> _MyMarketingScores;
        public ProductMarketinListViewModel(ISynchronizeInvoke synchronizeInvoke) : base(synchronizeInvoke)
        {
           

        }

        /// <summary>
        /// Promotions in force today, of this branch or of every branch, by product name.
        /// </summary>
        public void LoadItems()
        {
            // Today is taken once and has no time part, so both bounds compare whole days: a point
            // whose dateTo is today still matches, and one whose dateTo is null never expires.
            var today = DateTime.Today;
            // Points with a null BranchId apply to every branch; those with a BranchId show only
            // at that branch.
            var branchId = AppStateManager.BranchId;
            using (var context = DbContext())
            {
                // DefaultIfEmpty makes the product and manufacturer joins outer joins, so a point
                // is not dropped when either row is missing.
                Items = (from p in context.ProductPoints
                         where !p.IsHidden && p.dateFrom <= today && (p.dateTo >= today || p.dateTo == null) && (p.BranchId == null || p.BranchId == branchId)
                         join pr in context.Products on p.ProductId equals pr.Id into products
                         from pr in products.DefaultIfEmpty()
                         join m in context.Manufacturers on pr.ManufacturerId equals m.Id into factories
                         from m in factories.DefaultIfEmpty()
                         orderby pr.Name
                         select new ProductMarketingModel
                         {
                             Id = p.Id, IsHidden = p.IsHidden, ProductId = p.ProductId, BranchId = p.BranchId, SupplyItemId = p.SupplyItemId,
                             dateFrom = p.dateFrom, dateTo = p.dateTo, Point = p.Point, PointType = p.PointType, ProductName = pr.Name, FactoryName = m.Name,
                         }).ToList();
            }
            // This is the only notification for Items, because its setter raises none.
            RaisePropertyChanged(nameof(Items));
        }

        /// <summary>
        /// The signed-in cashier's sold lines that earned points this month.
        /// </summary>
        public void LoadMyMarketingScores()
        {
            // For example, on the 17th this is the 1st of the same month at midnight, so every
            // sale from the start of the month is included.
            var monthStart = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
            // Sales are matched to the cashier by comparing this name with Sales.CreatedBy.
            var user = AppStateManager.User.Name;
            using (var context = DbContext())
            {
                // The join to Sales is an inner join, so a sale item without its sale is dropped.
                // The != 0 test keeps negative scores as well as positive ones.
                MyMarketingScores = (from i in context.SaleItems
                                     where i.MarketingScore != 0
                                     join s in context.Sales on i.SaleId equals s.Id
                                     where s.Date >= monthStart && s.CreatedBy == user
                                     join b in context.Batchs on i.BatchId equals b.Id into batches
                                     from b in batches.DefaultIfEmpty()
                                     join pr in context.Products on i.ProductId equals pr.Id into products
                                     from pr in products.DefaultIfEmpty()
                                     join m in context.Manufacturers on pr.ManufacturerId equals m.Id into factories
                                     from m in factories.DefaultIfEmpty()
                                     orderby s.Date descending
                                     select new ProductMaketingMyScoreModel
                                     {
                                         // ProductName comes from the sale line itself. The
                                         // Products join is there only to reach the manufacturer,
                                         // and ShelfLife stays null when the batch is missing.
                                         SaleDate = s.Date, SaleNumber = s.Number, FactoryName = m.Name, ProductName = i.ProductName, Point = i.MarketingScore,
                                         SoldPrice = i.SoldPrice, DiscountAmount = i.DiscountAmount, Quantity = i.Quantity, ShelfLife = b.ShelfLife, Amount = i.SoldAmount,
                                     }).ToList();
            }
            RaisePropertyChanged(nameof(MyMarketingScores));
        }

        /// <summary>
        /// Assigning Items directly does not refresh bound views; call LoadItems or raise the
        /// notification separately.
        /// </summary>
        public List<ProductMarketingModel> Items
        {
            get { return _Items; }
            set
            {
                _Items = value;

            }
        }
        /// <summary>
        /// Like Items, this setter raises no change notification.
        /// </summary>
        public List<ProductMaketingMyScoreModel> MyMarketingScores
        {
            get { return _MyMarketingScores; }
            set
            {
                _MyMarketingScores = value;

            }
        }
    }


    /// <summary>
    /// One row of the cashier's score list. The DisplayName attributes supply the display captions,
    /// and Point is nullable although it is filled from the sale line's MarketingScore.
    /// </summary>
    public class ProductMaketingMyScoreModel
    {
        /// <summary>
        /// Дата чека
        /// </summary>
        [DisplayName("Чек дата")]
        public DateTime SaleDate { get; set; }
        /// <summary>
        /// Номер чека
        /// </summary>
        [DisplayName("Чек номер")]
        public int SaleNumber { get; set; }
        [DisplayName("Производитель")]
        public string FactoryName { get; set; }
        [DisplayName("Наименование")]

        public string ProductName { get; set; }
        [DisplayName("Балл")]
        public decimal? Point { get; set; }
        [DisplayName("Цена розничная")]
        public decimal SoldPrice { get; set; }
        [DisplayName("Скидка")]
        public decimal DiscountAmount { get; set; }
        [DisplayName("Количество")]
        public decimal Quantity { get; set; }
        [DisplayName("Срок годности")]
        public DateTime? ShelfLife { get; set; }
        [DisplayName("Сумма розничная")]
        public decimal Amount { get; set; }
    }
}
