using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Runtime.CompilerServices;
using DevExpress.XtraGrid.Columns;
using Newtonsoft.Json;
using BelriRa.Extensions;
using BelriRa.Helpers;
using BelriRa.Services.MeldevioService.Models.Receipt;

namespace BelriRa.Views.SaleView {
    /// <summary>
    /// One sale line bound to the grid. Quantity is in packs, and PiecesCount splits a fractional
    /// pack into pieces.
    /// </summary>
    public class SaleItemModel {
        [Browsable(false)]
        public Guid Id { get; set; }

        public Guid? ProductId { get; set; }

        [Browsable(false)]
        public Guid BatchId { get; set; }

        [DisplayName("№")]
        public int Order { get; set; }

        [DisplayName("№")]
        public int CheckOrder { get; set; }

        [DisplayName("Наименование")]
        public string ProductName { get; set; }

        [DisplayName("Производитель")]
        public string FactoryName { get; set; }

        [DisplayName("Кол-во")]
        [DisplayFormat(DataFormatString = "n3")]
        public decimal Quantity { get; set; }

        [DisplayName("Кол-во")]
        public string QuantityDisplay {
            get {
                // The cast truncates toward zero, so the whole-pack part and the fraction keep the
                // sign of Quantity.
                var fract = Quantity - (int) Quantity;
                
                // A fraction below Properties.Settings.Default.MinQuantity counts as whole packs, so
                // rounding noise adds no pieces.
                if(Math.Abs(fract) > Properties.Settings.Default.MinQuantity) {
                    // For example, Quantity 2.5 with PiecesCount 10 gives 5 pieces, shown as "2
                    // уп. 5 шт.".
                    var pieces = fract * PiecesCount;
                    pieces = Math.Round(pieces, 0);
                    
                    // Less than one pack shows only pieces, for example 0.3 of 10 gives "3 шт.".
                    if((int) Quantity == 0) {
                        return $"{pieces} шт.";
                    }

                    return $"{(int) Quantity} уп. {pieces} шт.";
                }
                else {
                    return $"{(int) Quantity} уп.";
                }
            }
        }
        [DisplayName("В упаковке")]
        public int PiecesCount { get; set; }
        [DisplayName("Цена розничная")]
        public decimal SalePrice { get; set; }
        [DisplayName("Цена покупная")]
        public decimal BuyPrice { get; set; }
        [DisplayName("Серия")]
        public string Series { get; set; }

        [DisplayName("Срок годности")]
        public DateTime? ShelfLife { get; set; }

        [DisplayName("НДС")]
        public decimal VAT { get; set; }
        [DisplayName("Сумма покупная")]
        public decimal TotalBuyPrice { get; set; }
        [DisplayName("Сумма розничная")]
        public decimal TotalSalePrice { get; set; }

        [DisplayName("Сумма розничная со скидкой")]
        public decimal TotalSoldPrice { get; set; }
        
        [DisplayName("Сумма НДС")]
        public decimal? VATAmount { get; set; }

        [DisplayName("Скидка")]
        public decimal? Discount { get; set; }

        [DisplayName("Скидка (процент)")]
        public decimal? DiscountPercentage {
            // This is a ratio, not a percent: a DiscountAmount of 15 on a TotalSalePrice of 150
            // gives 0.1. A zero total returns 0 so there is no division by zero, and a null
            // DiscountAmount gives null.
            get => TotalSalePrice == 0 ? 0 : DiscountAmount / TotalSalePrice;
        }

        [DisplayName("Сумма скидки")]
        public decimal? DiscountAmount { get; set; }
        
        [DisplayName("Штрих-код")]
        public string Barcode { get; set; }

        [DisplayName("ИКПУ(МХИК)")]
        public string MXIK { get; set; }
        [DisplayName("Маркировка")]
        public string ProductLabel { get; set; }
        [DisplayName("Место хранения")]
        public string StorageLocation { get; set; }
        [DisplayName("Ед. изм. ОФД")]
        public string MeldevioPackageName { get; set; }
        public int? MeldevioPackageCode { get; set; }
        
        [DisplayName("Балл")]
        public decimal MarketingScore { get; set; }
        
        [DisplayName("Удален")]
        public bool IsDeleted { get; set; }
        
        [DisplayName("Скидка (ручная корректировка)")]
        public bool ManualDiscount { get; set; }

        [DisplayName("Цена розничная со скидкой")]
        public decimal SoldPrice { get; set; }
        public bool IsChecked { get; set; }
        
        public int ScannedProductLabelCount { get; set; }

        [DisplayName("Маркировка % (отсканированная)")]
        public decimal? ScannedProductLabelCountDisplay {
            get {
                // With no scans or zero quantity the value is null, not 0.
                if(ScannedProductLabelCount != 0 && Quantity != 0) {
                    // Any quantity below one pack counts as one required label.
                    var qty = Math.Abs(Quantity) < 1 ? 1 : Quantity;

                    // Subtracting the precision before Ceiling keeps 2.0000 at 2, while 2.3 needs
                    // 3 labels. For example, 3 scanned for 2.3 gives 100.
                    return Math.Round(ScannedProductLabelCount /
                                      Math.Ceiling(qty - Properties.Settings.Default.MinQuantity) * 100, 2);
                }

                return default;
            }
        }

        [DisplayName("Маркирован")]
        public bool IsLabeled { get; set; }

        [DisplayName("Реф. цена")]
        public decimal? ReferentPrice { get; set; }

        [DisplayName("Рецепт")]
        public string PrescriptionNumber { get; set; }

        /// <summary>
        /// Promotions applied to the line; none are kept in this database, so it stays empty.
        /// </summary>
        [Browsable(false)]
        public Guid[] PromotionIds { get; set; } = new Guid[0];
        
        public SaleItemModel() {
            // Each new line gets its own Id. Barcode and MXIK start empty rather than null.
            Id = Guid.NewGuid();
            Barcode = String.Empty;
            MXIK = String.Empty;
        }
    }
}
