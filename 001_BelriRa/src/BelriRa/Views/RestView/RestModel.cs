/*
 * Holds one stock batch row for a product. It carries identifiers, prices, dates and flags, and
 * the DisplayName and Browsable attributes supply grid captions or hide columns. Most members are
 * plain settable properties. The rest are read-only values computed on each read from other
 * properties: a packs-and-pieces quantity text, a per-piece price, a markup percentage and joined
 * barcode and name strings. Because those computed values read other properties, callers only need
 * to set the source properties, such as Quantity, PieceCount, PriceSales and PriceBuy, before the
 * getters are read.
 */
using System;

namespace BelriRa.Views.RestView
{
    public class RestModel
    {
        /// <summary>
        /// Starts each string property listed here as an empty string rather than null, so cells
        /// show blank text until a value is assigned.
        /// </summary>
        public RestModel()
        {
            Series = "";
            ProductName = "";
            FactoryName = "";
            ProductMXIK = "";
            Barcode = "";
            StorageLocation = "";
            SupplierName = "";
            ReccomendationName = "";
            ProductType = "";
            ProductMXIKLocal = "";
            MeldevioPackageName = "";
            InternationNames = "";
            Country = "";
            StorageCondition = "";
            PointDisplay = "";
            Temperature = "";
            StorageCondition = "";
            Atc = "";
            AtcName = "";
            SearchVariants = "";
            ProductBarcode = "";
        }

        /// <summary>
        /// Browsable(false) keeps this id out of grids and property editors that honour the
        /// attribute, while code can still read it.
        /// </summary>
        [System.ComponentModel.Browsable(false)] public Guid BatchId { get; set; }

        [System.ComponentModel.DisplayName("Наименование")]
        public string ProductName { get; set; }

        [System.ComponentModel.DisplayName("Производитель")]
        public string FactoryName { get; set; }

        /// <summary>
        /// Quantity is counted in packs, and its fractional part is a partial pack; the n3 format
        /// shows three decimals, e.g. 2.500.
        /// </summary>
        [System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "n3")]
        [System.ComponentModel.DisplayName("Кол-во")]
        public decimal Quantity { get; set; }

        [System.ComponentModel.DisplayName("Кол-во")]
        public string QuantityDisplay
        {
            get
            {
                // The cast to int truncates, so the fraction is Quantity minus whole packs. With
                // Quantity 2.5 and PieceCount 10, a fraction of 0.5 that exceeds the MinQuantity
                // setting gives "2 уп. 5 шт.". A fraction at or below that setting drops the
                // pieces and shows only "2 уп.".
                if (Quantity - (decimal) (int) Quantity > Properties.Settings.Default.MinQuantity)
                    return string.Format("{0} уп. {1} шт.",
                        (int) Quantity,
                        Math.Round((Quantity - (decimal) (int) Quantity) * PieceCount, 0)
                    );

                return string.Format("{0} уп.", (int) Quantity);
            }
        }

        [System.ComponentModel.DisplayName("Цена")]
        public decimal PriceSales { get; set; }

        /// <summary>
        /// A PieceCount of zero is treated as 1 to avoid a DivideByZeroException, so the pack price
        /// is shown as is; otherwise 12.50 over 10 pieces gives 1.25.
        /// </summary>
        [System.ComponentModel.DisplayName("Цена (шт.)")]
        public decimal PieceSalePrice => Math.Round(PriceSales / (PieceCount == 0 ? 1 : PieceCount), 2);

        [System.ComponentModel.DisplayName("Серия")]
        public string Series { get; set; }

        [System.ComponentModel.DisplayName("Срок годности")]
        public DateTime? ShelfLife { get; set; }

        [System.ComponentModel.DisplayName("ИКПУ/МХИК")]
        public string ProductMXIK { get; set; }

        [System.ComponentModel.DisplayName("ИКПУ/МХИК")]
        public string ProductMXIKLocal { get; set; }

        [System.ComponentModel.DisplayName("Штрих-код")]
        public string Barcode { get; set; }

        [System.ComponentModel.DisplayName("Доп. штрих-код")]
        public string ProductBarcode { get; set; }

        /// <summary>
        /// String concatenation turns a null part into empty text, so the separator always appears,
        /// e.g. "123 | " when ProductBarcode is empty.
        /// </summary>
        [System.ComponentModel.DisplayName("Штрих-код  | Доп. Штрих код")]
        public string BarcodeAndProductBarcode => Barcode + " | " + ProductBarcode;

        [System.ComponentModel.DisplayName("Место хранения")]
        public string StorageLocation { get; set; }

        [System.ComponentModel.DisplayName("Приход дата")]
        public DateTime DocumentDate { get; set; }

        [System.ComponentModel.DisplayName("Приход кол-во")]
        public decimal SuplyQuantity { get; set; }

        [System.ComponentModel.DisplayName("Цена покупная")]
        public decimal PriceBuy { get; set; }

        [System.ComponentModel.DisplayName("НДС")]
        public decimal? VAT { get; set; }

        [System.ComponentModel.DisplayName("Наценка")]
        public decimal Markup
        {
            get
            {
                // Markup is a percentage over the buy price: a sale price of 150 over a buy price
                // of 100 gives (1.5 − 1) × 100 = 50. A zero buy price returns 0 instead of
                // dividing by zero.
                if (PriceBuy != decimal.Zero) return (PriceSales / PriceBuy - decimal.One) * 100;
                return decimal.Zero;
            }
        }

        public Guid ProductId { get; set; }

        [System.ComponentModel.DisplayName("Поставщик")]
        public string SupplierName { get; set; }

        [System.ComponentModel.DisplayName("Рекомендация")]
        public string ReccomendationName { get; set; }

        /// <summary>
        /// Hidden like BatchId; the visible recommendation caption comes from ReccomendationName.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public Guid RecommendationId { get; set; }

        /// <summary>
        /// This property and those below without DisplayName get their property name as the header
        /// wherever a grid reads captions from the attribute.
        /// </summary>
        public string ProductType { get; set; }

        public int PieceCount { get; set; }

        public Guid SupplyItemId { get; set; }

        public Guid? SupplierId { get; set; }

        public decimal SalesQuantity { get; set; }

        public bool? IsQuickProduct { get; set; }

        [System.ComponentModel.DisplayName("АТХ")]
        public string Atc { get; set; }

        [System.ComponentModel.DisplayName("АТХ")]
        public string AtcName { get; set; }

        [System.ComponentModel.DisplayName("Начало")]
        public DateTime StartTime { get; set; }

        [System.ComponentModel.DisplayName("Конец")]
        public DateTime? EndTime { get; set; }

        [System.ComponentModel.DisplayName("Реф. цена(Дата с)")]
        public DateTime? ReferentDate { get; set; }

        [System.ComponentModel.DisplayName("Реф. цена с НДС")]
        public decimal? ReferentPrice { get; set; }

        [System.ComponentModel.DisplayName("Скидка")]
        public bool? Discount { get; set; }

        [System.ComponentModel.DisplayName("Максимальное кол-во в товарном чеке")]
        public decimal? MaxSaleQuantityPerDoc { get; set; }

        [System.ComponentModel.DisplayName("Варианты поиска")]
        public string SearchVariants { get; set; }

        [System.ComponentModel.DisplayName("Страна")]
        public string Country { get; set; }

        [System.ComponentModel.DisplayName("Балл")]
        public string PointDisplay { get; set; }

        [System.ComponentModel.DisplayName("Ассортиментное исключение")]
        public bool IsAssortmentExceptions { get; set; }

        [System.ComponentModel.DisplayName("По рецепту")]
        public bool IsByPrescription { get; set; }

        [System.ComponentModel.DisplayName("Сильнодействующие лекарство")]
        public bool isNarcotic { get; set; }

        [System.ComponentModel.DisplayName("Ед. изм. ОФД")]
        public string MeldevioPackageName { get; set; }

        /// <summary>
        /// Holds the numeric code that pairs with MeldevioPackageName; it is nullable, so rows may
        /// carry a name with no code.
        /// </summary>
        public int? MeldevioPackageCode { get; set; }

        [System.ComponentModel.DisplayName("Не продавать по штучно")]
        public bool IsSaleByPieceDenied { get; set; }

        [System.ComponentModel.DisplayName("Мин. кол-во продаж")]
        public int? MinSalePieceQuantity { get; set; }

        /// <summary>
        /// Nullable and hidden from browsing, so it stays null until a value is assigned and never
        /// appears as a column.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public DateTime? UpdatedTimeStamp { get; set; }

        [System.ComponentModel.DisplayName("Маркирован")]
        public bool IsLabeled { get; set; }

        [System.ComponentModel.DisplayName("Условия хранения")]
        public string StorageCondition { get; set; }

        [System.ComponentModel.DisplayName("МНН")]
        public string InternationNames { get; set; }

        [System.ComponentModel.DisplayName("МНН | АТХ | АТХ - Польный")]
        public string InternationNamesAndATC =>
            InternationNames?.Trim() + " | " + Atc?.Trim() + " | " + AtcName?.Trim();

        [System.ComponentModel.DisplayName("Температурний режим")]
        public string Temperature { get; set; }

        [System.ComponentModel.DisplayName("Выкладка")]
        public decimal? ProductFacingQuantity { get; set; }

        [System.ComponentModel.DisplayName("Quamenia ID")]
        public long? QuameniaId { get; set; }

        [System.ComponentModel.DisplayName("Группа")]
        public string ProductGroupName { get; set; }

        /// <summary>
        /// Nullable like ReferentPrice, so a row without a new reference price leaves this null
        /// rather than zero.
        /// </summary>
        [System.ComponentModel.DisplayName("Новая реф. цена с НДС")]
        public decimal? NewReferentRetailSalePrice { get; set; }
    }
}
