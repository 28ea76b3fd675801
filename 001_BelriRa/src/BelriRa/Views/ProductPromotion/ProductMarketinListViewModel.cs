using System;
using System.ComponentModel;
using System.Collections.Generic;
using BelriRa.Views.RestView;

namespace BelriRa.Views.ProductPromotion
{
    /// <summary>
    /// Holds the promotion list and the cashier's earned scores for one screen; the
    /// ISynchronizeInvoke goes to the base class.
    /// </summary>
    public class ProductMarketinListViewModel : BaseViewModel
    {
        private List<ProductMarketingModel> _Items;
        private List<ProductMaketingMyScoreModel> _MyMarketingScores;
        public ProductMarketinListViewModel(ISynchronizeInvoke synchronizeInvoke) : base(synchronizeInvoke)
        {
           

        }

        /// <summary>
        /// The setter stores the reference as given, raises no change notification and accepts
        /// null, so a bound grid sees a new list only when it rebinds.
        /// </summary>
        public List<ProductMarketingModel> Items
        {
            get { return _Items; }
            set
            {
                _Items = value;

            }
        }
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
    /// One row per sold receipt line that earned points; DisplayName values become the grid column
    /// captions.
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
