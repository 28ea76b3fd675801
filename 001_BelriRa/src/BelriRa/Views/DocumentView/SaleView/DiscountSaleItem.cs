/*
 * A sale-line view model that lets a discount be edited in five linked forms: per-unit discount,
 * discounted unit price, discount sum, discount percentage and discounted line total. Each setter
 * stores its value, recomputes the other backing fields from SalePrice, Quantity and
 * TotalSalePrice, then raises change notifications for the derived properties so bound views
 * refresh. SalePrice, Quantity and TotalSalePrice must be set before any discount property,
 * because the setters read them and nothing recomputes when they change.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace BelriRa.Views.DocumentView.SaleView
{
    public class DiscountSaleItem : BaseViewModel
    {
        private decimal _discount;
        private decimal _soldPrice;
        private decimal _discountAmount;
        private decimal _discountPercentage;
        private decimal _totalSoldPrice;

        public DiscountSaleItem() : base(null)
        {
        }

        [DisplayName("Наименование")]
        public string ProductName { get; set; }

        [DisplayName("Производитель")]
        public string FactoryName { get; set; }

        [DisplayName("Кол-во"), DisplayFormat(DataFormatString = "n3")]
        public decimal Quantity { get; set; }

        [DisplayName("Кол-во")]
        public string QuantityDisplay
        {
            get
            {
                // The cast truncates the quantity, so any fractional part is shown as loose pieces
                // of a package. For example, 2.5 with PiecesCount 10 gives "2 шт 5шт", and 0.3
                // with PiecesCount 20 gives "6шт".
                if (Quantity - (int)Quantity == 0)
                    return string.Format("{0} шт", (int)Quantity);
                else
                {
                    var qrmDec = (Quantity - (int)Quantity) * PiecesCount;
                    qrmDec = Math.Round(qrmDec, 0);
                    if ((int)Quantity == 0)
                        return string.Format("{0}шт", qrmDec);
                    else
                        return string.Format("{0} шт {1}шт", (int)Quantity, qrmDec);
                }
            }
        }

        [DisplayName("В упаковке")]
        public int PiecesCount { get; set; }

        [DisplayName("Цена розничная")]
        public decimal SalePrice { get; set; }

        [DisplayName("Скидка")]
        public decimal Discount
        {
            get => _discount;
            set
            {
                _discount = value;
                _soldPrice = SalePrice - value;
                // The discount sum is the unit discount times the quantity, rounded to cents. For
                // example, 1.50 × 3 gives 4.50, which is then subtracted from TotalSalePrice.
                _discountAmount = Math.Round(_discount * Quantity, 2);
                _totalSoldPrice = TotalSalePrice - _discountAmount;
                RaisePropertyChanged(nameof(SoldPrice));
                RaisePropertyChanged(nameof(DiscountAmount));
                RaisePropertyChanged(nameof(DiscountPercentage));
                RaisePropertyChanged(nameof(TotalSoldPrice));
            }
        }

        [DisplayName("Цена розничная со скидкой")]
        public decimal SoldPrice
        {
            get => _soldPrice;
            set
            {
                _soldPrice = value;
                _discount = SalePrice - _soldPrice;
                // The discount sum is taken as the whole-line difference from TotalSalePrice, not
                // from the per-unit discount.
                _discountAmount = Math.Round(TotalSalePrice - (_soldPrice * Quantity), 2);
                _totalSoldPrice = TotalSalePrice - _discountAmount;
                RaisePropertyChanged(nameof(DiscountAmount));
                RaisePropertyChanged(nameof(DiscountPercentage));
                RaisePropertyChanged(nameof(TotalSoldPrice));
                RaisePropertyChanged(nameof(Discount));
            }
        }

        [DisplayName("Скидка (сумма)")]
        public decimal DiscountAmount
        {
            get => _discountAmount;
            set
            {
                _discountAmount = value;
                _totalSoldPrice = TotalSalePrice - _discountAmount;
                // Quantity must be nonzero, because decimal division by zero throws. Rounding can
                // drift: a sum of 5 over 3 units gives 1.67, and 1.67 × 3 is 5.01.
                _discount = Math.Round(_discountAmount / Quantity, 2);
                _soldPrice = SalePrice - _discount;
                RaisePropertyChanged(nameof(TotalSoldPrice));
                RaisePropertyChanged(nameof(Discount));
                RaisePropertyChanged(nameof(SoldPrice));
                RaisePropertyChanged(nameof(DiscountPercentage));
            }
        }

        [DisplayName("Скидка (процент)")]
        public decimal DiscountPercentage
        {
            get
            {
                // The zero guard avoids dividing by zero. Otherwise the percentage is rebuilt from
                // the stored sum, so a sum of 15 on a total of 200 reads as 7.5.
                if (TotalSalePrice == 0)
                    return 0;
                return (_discountAmount / TotalSalePrice) * 100;
            }
            set
            {
                _discountPercentage = value;
                // Here the sum is left unrounded. A total of 200 at 10% gives 20 and a sold total
                // of 180, so with Quantity 4 and SalePrice 50 the discount is 5. The next line
                // reads TotalSoldPrice, so it must follow this one.
                _discountAmount = TotalSalePrice * (_discountPercentage / 100);
                _totalSoldPrice = TotalSalePrice - _discountAmount;
                _discount = Math.Round(SalePrice - (TotalSoldPrice / Quantity), 2);
                _soldPrice = SalePrice - _discount;
                RaisePropertyChanged(nameof(TotalSoldPrice));
                RaisePropertyChanged(nameof(DiscountAmount));
                RaisePropertyChanged(nameof(Discount));
                RaisePropertyChanged(nameof(SoldPrice));
            }
        }

        [DisplayName("Сумма розничная")]
        public decimal TotalSalePrice { get; set; }

        [DisplayName("Сумма розничная со скидкой")]
        public decimal TotalSoldPrice
        {
            get => _totalSoldPrice;
            set
            {
                _totalSoldPrice = value;
                // This setter works in reverse: the sum is whatever separates the retail total
                // from the entered sold total.
                _discountAmount = TotalSalePrice - value;
                _discount = Math.Round(_discountAmount / Quantity, 2);
                _soldPrice = SalePrice - _discount;
                RaisePropertyChanged(nameof(DiscountAmount));
                RaisePropertyChanged(nameof(Discount));
                RaisePropertyChanged(nameof(SoldPrice));
                RaisePropertyChanged(nameof(DiscountPercentage));
            }
        }
    }
}
