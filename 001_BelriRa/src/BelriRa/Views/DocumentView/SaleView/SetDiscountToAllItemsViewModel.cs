/*
 * Holds the figures for a discount applied to all items, measured against TotalSalePrice. Any one
 * of the discount amount, the discount percentage or the discounted total can be edited. Each
 * setter recomputes the other values from TotalSalePrice and announces the properties that depend
 * on it. The percentage is recomputed from the amount on every read.
 */
namespace BelriRa.Views.DocumentView.SaleView
{
    using System.ComponentModel;
    using System.Runtime.CompilerServices;

    public class SetDiscountToAllItemsViewModel : BaseViewModel
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public SetDiscountToAllItemsViewModel() : base(null)
        {
        }

        decimal discountAmount;

        [DisplayName("Скидка (сумма)")]
        public decimal DiscountAmount
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.discountAmount;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.discountAmount = value;
                // Example: total 1000 and amount 150 give a sold price of 850, and the percentage
                // then reads as 15.
                this.totalSoldPrice = this.TotalSalePrice - this.discountAmount;
                this.RaisePropertyChanged(nameof(this.TotalSoldPrice));
                this.RaisePropertyChanged(nameof(this.DiscountPercentage));
            }
        }

        decimal discountPercentage;

        [DisplayName("Скидка (процент)")]
        public decimal DiscountPercentage
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Prevents division by zero: with no total set, the percentage reads as 0 whatever
                // the amount is.
                if (this.TotalSalePrice == decimal.Zero)
                {
                    return decimal.Zero;
                }
                // Derived from the amount and rounded to six places, so an amount of 100 on a
                // total of 300 reads as 33.333333.
                return decimal.Round(this.discountAmount / this.TotalSalePrice * 100M, 6);
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.discountPercentage = value;
                // Example: total 1000 at 12.5 percent gives an amount of 125 and a sold price of
                // 875.
                this.discountAmount = this.TotalSalePrice * (this.discountPercentage / 100M);
                this.totalSoldPrice = this.TotalSalePrice - this.discountAmount;
                this.RaisePropertyChanged(nameof(this.TotalSoldPrice));
                this.RaisePropertyChanged(nameof(this.DiscountAmount));
            }
        }

        decimal totalSalePrice;

        [DisplayName("Сумма розничная")]
        public decimal TotalSalePrice
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.totalSalePrice;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                // Does not recompute the amount or sold price and raises no notification, so set
                // it before the other properties.
                this.totalSalePrice = value;
            }
        }

        decimal totalSoldPrice;

        [DisplayName("Сумма розничная со скидкой")]
        public decimal TotalSoldPrice
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.totalSoldPrice;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.totalSoldPrice = value;
                // Works back from the sold price: a total of 1000 sold at 900 gives an amount of
                // 100 and a percentage of 10.
                this.discountAmount = this.TotalSalePrice - value;
                this.RaisePropertyChanged(nameof(this.DiscountAmount));
                this.RaisePropertyChanged(nameof(this.DiscountPercentage));
            }
        }
    }
}
