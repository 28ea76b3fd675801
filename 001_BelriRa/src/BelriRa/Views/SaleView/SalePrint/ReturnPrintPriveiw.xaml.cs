/*
 * Builds a return receipt on screen from a sale header and its item lines. The constructor fills
 * the header fields from the saved print settings and the current user, then sets the totals
 * block. For each item it appends four visuals to ProductsControl: a name line, an amount line, a
 * VAT line and a dashed separator. Settings are loaded again on each construction, and the item
 * objects passed in are shortened in place.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Shapes;
using LanvoLix.Models.Documents;

namespace BelriRa.Views.SaleView.SalePrint
{
    /// <summary>
    /// Логика взаимодействия для ReturnPrintPriveiw.xaml
    /// </summary>
    public partial class ReturnPrintPriveiw : UserControl
    {
        public ReturnPrintPriveiw(SaleModel model, List<SaleItemModel> Items)
        {
            InitializeComponent();

            var setting = SalePrintSetting.LoadSettings();
            TxtUserName.Text = $"ID сотрудника - {AppStateManager.User.Name}";

            TxtINN.Text = setting.INN;
            TxtAddress.Text = setting.Address;
            // The year prints with two digits, followed by the time in 24-hour form.
            TxtDateTime.Text = model.Date.ToString("yy-MM-dd HH:mm:ss");
            TxtChequeNumber.Text = $"Чек №- { model.Number.ToString()}";

            TxtShopPhoneNumber.Text = $"Тел: {setting.PnoneNumber}";

            TxtHeader.Text = setting.Header;
            TxtOficcialName.Text = setting.OficcialName;

            // The VAT total always shows on a return, even when it is zero.
            TxtNDS.Visibility = Visibility.Visible;
            TxtNDS.Text = string.Format("Сумма НДС - {0}", model.VATAmount);
            // The subtotal and discount lines show only when a discount exists. A return's amount is
            // negative and its discount positive, so the subtotal is the amount due less the discount:
            // -90 and 10 give -100.
            if (model.DiscountAmount > 0)
            {
                TxtSum.Text = string.Format("Итого \t {0} сомони", model.Amount - model.DiscountAmount);
                TxtDiscount.Text = string.Format("Скидка \t {0} сомони", model.DiscountAmount);
            }

            else
            {
                TxtSum.Visibility = Visibility.Collapsed;
                TxtDiscount.Visibility = Visibility.Collapsed;
            }
            // The amount due prints whether or not a discount exists.
            TxtGrandTotal.Text = string.Format("К оплате \t {0} сомони ", model.Amount);

            foreach (var item in Items)
            {
                var text = "";
                // Names over 30 characters are cut to their first 30. The assignment writes back
                // to the SaleItemModel in the caller's list, so the shorter name stays on the item
                // after the receipt is built.
                if (item.ProductName.Length > 30) item.ProductName = item.ProductName.Substring(0, 30);

                // Factory names are cut to 10 characters the same way. A null or empty name is
                // left as it is and prints empty between the slashes.
                if (!string.IsNullOrEmpty(item.FactoryName) && item.FactoryName.Length > 10)
                    item.FactoryName = item.FactoryName.Substring(0, 10);

                ProductsControl.Children.Add(new TextBlock
                {
                    FontFamily = new FontFamily("Arial Narrow"),
                    FontSize = 13.0,
                    TextWrapping = TextWrapping.Wrap,
                    FontWeight = FontWeights.Medium,
                    Text =
                        $"{item.ProductName} / {item.FactoryName} / {item.SalePrice} сомони"
                });

                text = "";

                // Any nonzero quantity, negative ones included, adds a quantity suffix. With a
                // total of 50 and a quantity display of 2 the line reads "50 сомони = 2 х"; with
                // zero quantity it ends after the equals sign.
                if (item.Quantity != 0)
                    text = $"{item.QuantityDisplay} х";

                text = $"\t{item.TotalSalePrice} сомони = {text}";

                ProductsControl.Children.Add(new TextBlock
                {
                    FontFamily = new FontFamily("Arial Narrow"),
                    FontSize = 12.0,
                    Margin = new Thickness(0.0, 0.0, 0.0, 0.0),
                    TextWrapping = TextWrapping.Wrap,
                    FontWeight = FontWeights.Medium,
                    Text = text
                });

                // Items with zero VAT print a fixed placeholder instead of a rate and an amount.
                var text2 =
                    item.VAT != 0 ? $"НДС {item.VAT}% - {item.VATAmount} сомони" : "НДС : 0";

                ProductsControl.Children.Add(new TextBlock
                {
                    FontFamily = new FontFamily("Arial Narrow"),
                    FontSize = 11.0,
                    Margin = new Thickness(5.0, 0.0, 0.0, 0.0),
                    TextWrapping = TextWrapping.Wrap,
                    FontWeight = FontWeights.Medium,
                    Text = text2
                });

                // A thin dashed rectangle closes each item as a separator. The dash array 1, 2
                // draws one unit of line, then two units of gap, measured in stroke widths.
                ProductsControl.Children.Add(new Rectangle
                {
                    Stroke = Brushes.Black,
                    StrokeThickness = 1.0001000165939331,
                    StrokeDashArray = new DoubleCollection
                    {
                        1.0,
                        2.0
                    },
                    Margin = new Thickness(0.0, 1.0, 0.0, 1.0)
                });
            }
        }
    }
}
