/*
 * Holds one stock batch being added to a sale, with flat fields for the product, its price, its
 * pack size and its sale limits. Quantities are kept as whole packs plus loose pieces. The display
 * properties are computed on each read. Each one passes a decimal quantity, PieceCount and
 * PriceSales to PackageCalculator.Calculate, then reads a result back from PackageCalculator.
 * Because every read recalculates, these values stay current with whatever Quantity,
 * PieceQuantity, Rest or SalesQuantity hold at that moment.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace BelriRa.Views.RestView
{
    /// <summary>
    /// A flat bindable model. DisplayName gives the column or caption text, and Browsable(false)
    /// hides a property from designers and grids that honour BrowsableAttribute.
    /// </summary>
    public class AddToSaleModel
    {
        private Guid batchId;
        private string productName;
        private string factoryName;
        private int quantity;
        private int pieceQuantity;
        private decimal rest;
        private int pieceCount;
        private decimal priceSales;
        private string series;
        private DateTime? shelfLife;
        private string productMxik;
        private string barcode;
        private decimal? vat;
        private decimal? salesQuantity;
        private bool isByPrescription;
        private bool isNarcoticValue;
        private bool isSaleByPieceDenied;
        private int? minSalePieceQuantity;
        private bool isLabeled;
        private Guid productId;

        /// <summary>
        /// Splits a decimal pack quantity into whole packs and leftover pieces through the shared
        /// PackageCalculator, so the result depends on PieceCount and PriceSales already being
        /// set.
        /// </summary>
        public void SetQuantity(decimal defaulQuanity)
        {
            PackageCalculator.Calculate(defaulQuanity, PieceCount, PriceSales);

            // Packages and Pieces are read immediately after Calculate. Any property getter below
            // calls Calculate again and would replace these results first.
            Quantity = PackageCalculator.Packages;
            PieceQuantity = PackageCalculator.Pieces;
        }

        [Browsable(false)]
        public Guid BatchId
        {
            get { return batchId; }
            set { batchId = value; }
        }

        [DisplayName("Наименование")]
        public string ProductName
        {
            get { return productName; }
            set { productName = value; }
        }

        [DisplayName("Производитель")]
        public string FactoryName
        {
            get { return factoryName; }
            set { factoryName = value; }
        }

        /// <summary>
        /// A null name adds nothing to the string, so a missing FactoryName leaves a trailing
        /// space, for example "Aspirin ".
        /// </summary>
        public string ProductDisplayName => ProductName + " " + FactoryName;

        [DisplayName("УП")]
        [DisplayFormat(DataFormatString = "n0")]
        public int Quantity
        {
            get { return quantity; }
            set { quantity = value; }
        }

        [DisplayFormat(DataFormatString = "n0")]
        [DisplayName("ШТ")]
        public int PieceQuantity
        {
            get { return pieceQuantity; }
            set { pieceQuantity = value; }
        }

        [Browsable(false)]
        public decimal QuantityForSale
        {
            // Converts to a fractional pack count. For example, Quantity 2, PieceQuantity 3 and
            // PieceCount 10 give 2 + 3/10 = 2.3. A PieceCount of 0 throws DivideByZeroException
            // from the decimal division.
            get { return Math.Round(Quantity*1.0m + PieceQuantity*1.0m/PieceCount, 6); }
        }

        [DisplayName("Осталось")]
        public string RestDisplay
        {
            get
            {
                // Rest is passed in the same fractional pack form that QuantityForSale produces,
                // and Calculate formats it as text.
                PackageCalculator.Calculate(Rest, PieceCount, PriceSales);

                return PackageCalculator.QuantityText;
            }
        }

        public string AmountDisplay
        {
            get
            {
                // The amount depends on Quantity and PieceQuantity through QuantityForSale, so it
                // changes as soon as either is set.
                PackageCalculator.Calculate(QuantityForSale, PieceCount, PriceSales);

                return PackageCalculator.TotalAmountText;
            }
        }

        [Browsable(false)]
        public decimal Rest
        {
            // Kept as a decimal because a remaining stock can include part of a pack.
            get { return rest; }
            set { rest = value; }
        }

        [DisplayName("В упаковке")]
        public int PieceCount
        {
            get { return pieceCount; }
            set { pieceCount = value; }
        }

        [DisplayName("Цена розничная")]
        public decimal PriceSales
        {
            get { return priceSales; }
            set { priceSales = value; }
        }

        [DisplayName("Цена розничная(шт.)")]
        public decimal PieceSalePrice
        {
            get
            {
                // Recalculates from QuantityForSale before reading PiecePrice, so the value cannot
                // be one left over from another getter's call.
                PackageCalculator.Calculate(QuantityForSale, PieceCount, PriceSales);
                return PackageCalculator.PiecePrice;
            }
        }

        [DisplayName("Серия")]
        public string Series
        {
            get { return series; }
            set { series = value; }
        }

        [DisplayName("Срок годности")]
        public DateTime? ShelfLife
        {
            get { return shelfLife; }
            set { shelfLife = value; }
        }

        [DisplayName("ИКПУ/МХИК")]
        public string ProductMXIK
        {
            get { return productMxik; }
            set { productMxik = value; }
        }

        [DisplayName("Штрих-код")]
        public string Barcode
        {
            get { return barcode; }
            set { barcode = value; }
        }

        [DisplayName("НДС")]
        public decimal? VAT
        {
            get { return vat; }
            set { vat = value; }
        }

        [DisplayName("Продано")]
        public string SalesDisplay
        {
            get
            {
                // A null SalesQuantity is shown as zero sold instead of being passed on as null.
                PackageCalculator.Calculate(SalesQuantity ?? 0, PieceCount, PriceSales);
                return PackageCalculator.QuantityText;
            }
        }

        public decimal? SalesQuantity
        {
            get { return salesQuantity; }
            set { salesQuantity = value; }
        }

        [DisplayName("По рецепту")]
        public bool IsByPrescription
        {
            get { return isByPrescription; }
            set { isByPrescription = value; }
        }

        [DisplayName("Сильнодействующие лекарство")]
        public bool isNarcotic
        {
            get { return isNarcoticValue; }
            set { isNarcoticValue = value; }
        }

        [DisplayName("Не продавать по штучно")]
        public bool IsSaleByPieceDenied
        {
            get { return isSaleByPieceDenied; }
            set { isSaleByPieceDenied = value; }
        }

        [DisplayName("Не продавать по штучно")]
        public int? MinSalePieceQuantity
        {
            get { return minSalePieceQuantity; }
            // Only code in this assembly can set it, as RestViewModel.Load does.
            internal set { minSalePieceQuantity = value; }
        }

        public string MinSaleDisplayMessage
        {
            get
            {
                // A null, 0 or 1 minimum imposes no multiple, so the message is an empty string.
                if ((MinSalePieceQuantity ?? 0) > 1)
                {
                    var result = new System.Text.StringBuilder();
                    result.Append("(кол-во штук должно быть кратно " + MinSalePieceQuantity + ".Доступны: ");

                    var count = 0;
                    var cycleCounr = 0;
                    // Lists the running multiples of the minimum while the running total is below
                    // PieceCount. For example, minimum 5 and PieceCount 10 list "5, 10".
                    while (count < PieceCount)
                    {
                        // At most four values are listed. With minimum 2 and PieceCount 20, it
                        // lists 2, 4, 6, 8, then on the fifth pass appends the suffix and stops.
                        if (cycleCounr > 3)
                        {
                            result.Append(" и в других упаковках");
                            break;
                        }

                        if (count > 0)
                        {
                            result.Append(", ");
                        }
                        count += MinSalePieceQuantity.Value;
                        result.Append(count);

                        cycleCounr++;
                    }

                    result.Append(").");
                    return result.ToString();
                }
                return string.Empty;
            }
        }

        public bool IsLebeled
        {
            get { return isLabeled; }
            set { isLabeled = value; }
        }

        public Guid ProductId
        {
            get { return productId; }
            set { productId = value; }
        }
    }
}
