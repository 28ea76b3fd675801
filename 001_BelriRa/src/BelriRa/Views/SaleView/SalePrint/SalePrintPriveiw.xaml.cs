/*
 * Builds a sale receipt on screen from a sale header, its item lines, its payments and optional QR
 * code text. The constructor fills the header from the saved print settings and the current user,
 * shows an optional logo and sets the totals. It then appends two text blocks per payment to
 * PaymentsControl and a numbered group of visuals per item to ProductsControl. Each item gets a
 * name line, an amount line, a discount line only when it has a discount, a VAT line and a dashed
 * separator. The QR image is set last, and only when text was passed.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Windows.Shapes;
using LanvoLix.Models.Documents;
using LanvoLix.Models.Settings;

namespace BelriRa.Views.SaleView.SalePrint
{
    /// <summary>
    /// Логика взаимодействия для SalePrintPriveiw.xaml
    /// </summary>
    public partial class SalePrintPriveiw : UserControl
    {
        public SalePrintPriveiw(SaleModel model, List<SaleItemModel> Items, List<SalePayment> payments,
            string QrCodeText = "")
        {
            InitializeComponent();
            var setting = SalePrintSetting.LoadSettings();
            TxtUserName.Text = $"ID сотрудника - {AppStateManager.User.Name}";

            TxtINN.Text = setting.INN;
            TxtAddress.Text = setting.Address;
            TxtDateTime.Text = model.Date.ToString("yy-MM-dd HH:mm:ss");
            TxtChequeNumber.Text = $"Чек №- { model.Number.ToString()}";

            TxtShopPhoneNumber.Text = $"Тел: {setting.PnoneNumber}";

            TxtCaptionLogo.Text = setting.CaptionLogoText;
            TxtHeader.Text = setting.Header;
            TxtOficcialName.Text = setting.OficcialName;
            TxtFooter.Text = setting.Footer;

            // The logo shows only when a file name is set and that file exists on disk. Otherwise
            // the image is collapsed, so it takes no space in the layout.
            if (!string.IsNullOrEmpty(setting.CaptionLogoFileName) && File.Exists(setting.CaptionLogoFileName))
                CaptionLogoImage.Source = new BitmapImage(new Uri(setting.CaptionLogoFileName));
            else
                CaptionLogoImage.Visibility = Visibility.Collapsed;

            TxtNDS.Visibility = Visibility.Visible;
            TxtNDS.Text = string.Format("Сумма НДС - {0}", model.VATAmount);
            if (model.DiscountAmount > 0)
            {
                // For a sale the subtotal is the gross before discount, which is the amount due
                // plus the discount: 90 and 10 give 100.
                TxtSum.Text = $"Итого \t {model.Amount + model.DiscountAmount} сомони";
                // This is the discount as a percentage of the gross: 10 * 100 / (90 + 10) gives 10.
                var discountPercentage = Math.Round(model.DiscountAmount * 100 / (model.Amount + model.DiscountAmount), 2);
                TxtDiscount.Text =
                    $"Всех \t {model.DiscountAmount} скидка \t {discountPercentage} %";
            }
            else
            {
                TxtSum.Visibility = Visibility.Collapsed;
                TxtDiscount.Visibility = Visibility.Collapsed;
            }

            // The amount due prints in every case.
            TxtGrandTotal.Text = $"К оплате \t {model.Amount} сомони ";

            // This counter numbers the item lines from 1. It is declared before the payment loop
            // but only advanced in the item loop.
            var index = 0;
            foreach (var item in payments)
            {
                // Payment type 1 gets a fixed cash label. Any other id is cast to PaymentTypeEnum
                // and printed as that value's description.
                PaymentsControl.Children.Add(new TextBlock
                {
                    FontFamily = new FontFamily("Arial Narrow"),
                    FontSize = 13.0,
                    TextWrapping = TextWrapping.Wrap,
                    FontWeight = FontWeights.Medium,
                    Text = item.PaymentTypeId == 1
                        ? "Нал: "
                        : EnumHelper.ToDescription((PaymentTypeEnum) item.PaymentTypeId),
                    Padding = new Thickness(0)
                });


                // The amount block follows its label and is right-aligned, so each payment adds
                // two consecutive children.
                PaymentsControl.Children.Add(new TextBlock
                {
                    FontFamily = new FontFamily("Arial Narrow"),
                    FontSize = 13.0,
                    TextWrapping = TextWrapping.Wrap,
                    FontWeight = FontWeights.Medium,
                    Text = $"{item.Amount} сомони",
                    HorizontalAlignment = HorizontalAlignment.Right
                });
            }

            foreach (var item in Items)
            {
                var text = "";

                // Factory names over 10 characters are cut to 10, and the shorter name is written
                // back to the item in the caller's list. Product names are not shortened on this
                // receipt.
                if (!string.IsNullOrEmpty(item.FactoryName) && item.FactoryName.Length > 10)
                    item.FactoryName = item.FactoryName.Substring(0, 10);
                // The counter is incremented before it is used, so the first item shows position 1
                // at the end of its name line.
                index++;
                ProductsControl.Children.Add(new TextBlock
                {
                    FontFamily = new FontFamily("Arial Narrow"),
                    FontSize = 13.0,
                    TextWrapping = TextWrapping.Wrap,
                    FontWeight = FontWeights.Medium,
                    Text =
                        $" {item.ProductName} / {item.FactoryName} / {item.SalePrice} сомони / {index}"
                });

                text = "";

                // Only a positive quantity adds the quantity suffix. A zero or negative quantity
                // leaves the line ending after the equals sign.
                if (item.Quantity > 0)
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
                // The discount line appears only when the item's Discount is nonzero.
                // DiscountPercentage is read as a fraction, and a null counts as zero: 0.125
                // prints as 12.5 %.
                if (item.Discount != 0)
                {
                    var text3 =
                        $"Скидка  \t {Math.Round((item.DiscountPercentage ?? 0) * 100, 2)} %  \t {item.DiscountAmount} сомони";

                    ProductsControl.Children.Add(new TextBlock
                    {
                        FontFamily = new FontFamily("Arial Narrow"),
                        FontSize = 11.0,
                        Margin = new Thickness(5.0, 0.0, 0.0, 0.0),
                        TextWrapping = TextWrapping.Wrap,
                        FontWeight = FontWeights.Medium,
                        Text = text3
                    });
                }

                // Zero VAT prints a placeholder instead of a rate and an amount.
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

                // The same dashed separator as on the return receipt closes each item.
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

            // With the default empty text the QR image source is left unset.
            if (!string.IsNullOrEmpty(QrCodeText))
            {
                QRCode.Source = Barcodes.BarcodeImageFactory.CreateQrCodeImage(QrCodeText);
            }
        }
    }
}
