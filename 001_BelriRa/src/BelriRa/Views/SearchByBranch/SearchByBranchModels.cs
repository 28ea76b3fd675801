/*
 * Holds data shapes for searching products across branches: ProductModel describes a product to
 * choose, and ProductSearchResponce wraps a ProductSearchPage whose items carry branch contact
 * details with batch stock and prices, plus paging fields and a total. The attributes only affect
 * property-based UI binding: DisplayName sets a caption, Browsable(false) hides a property, and
 * unattributed properties show under their own names.
 */
namespace BelriRa.Views.SearchByBranch
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;

    public class ProductModel
    {
        /// <summary>
        /// Hidden from display but still readable from the bound object.
        /// </summary>
        [Browsable(false)]
        public Guid ProductGuid { get; set; }
        [DisplayName("Наименование")]
        public string ProductName { get; set; }
        [DisplayName("Производитель")]
        public string FactoryName { get; set; }
        [DisplayName("Варианты поиска")]
        public string SearchVariant { get; set; }
    }

    public class ProductSearchItem
    {
        [DisplayName("Филиал")]
        public string branch { get; set; }
        [DisplayName("Адрес")]
        public string address { get; set; }
        [DisplayName("Телфон")]
        public string phone { get; set; }
        public Guid batchId { get; set; }
        public string code { get; set; }
        public string product { get; set; }
        public string manufacturer { get; set; }
        public string country { get; set; }
        public string unit { get; set; }
        /// <summary>
        /// Numeric and date fields are nullable, so missing values stay null instead of zero; check
        /// HasValue before arithmetic.
        /// </summary>
        public int? pieceCount { get; set; }
        public string barcode { get; set; }
        public string mxik { get; set; }
        [DisplayName("Кол-во")]
        public decimal? quantity { get; set; }
        public decimal? buyPrice { get; set; }
        [DisplayName("Цена")]
        public decimal? salePrice { get; set; }
        [DisplayName("Срок годности")]
        public DateTime? shelfLife { get; set; }
    }

    public class ProductSearchPage
    {
        public List<ProductSearchItem> items { get; set; }
        public ProductSearchTotal total { get; set; }
        public int? pageNumber { get; set; }
        public int? totalPages { get; set; }
        public int? totalCount { get; set; }
        /// <summary>
        /// Paging flags are nullable, so an unset flag reads as null rather than false.
        /// </summary>
        public bool? hasPreviousPage { get; set; }
        public bool? hasNextPage { get; set; }
    }

    public class ProductSearchResponce
    {
        public ProductSearchPage page { get; set; }
    }

    public class ProductSearchTotal
    {
        public int? count { get; set; }
    }
}
