/*
 * Builds the final sale receipt as a WPF control in its constructor. It pulls shop data from
 * SalePrintSetting and the cashier from AppStateManager, then fills the header, the totals, a
 * payments list and per-item lines. The logo, subtotal and discount lines appear only when their
 * data is present, while the VAT line is always shown. The TNsP rate is applied both to the sale
 * amount and to each item's sold total.
 */
using LanvoLix.Models.Documents;
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Windows.Shapes;

namespace BelriRa.Views.SaleView.SalePrint
{
    /// <summary>
    /// Interaction logic for SalePrintKGPriveiw.xaml
    /// </summary>
    public partial class SalePrintKGPriveiw : UserControl
    {
        /// <summary>
        /// Fixed multiplier of 0.01, used for both the "К UMED" total and the per-item "К kNUm"
        /// lines, so changing it changes both.
        /// </summary>
        decimal TNsP = 0.01M;
        public SalePrintKGPriveiw(SaleModel model, List<SaleItemModel> Items, List<SalePayment> payments, string QrCodeText = "")
        {
            InitializeComponent();

            SalePrintSetting settings = SalePrintSetting.LoadSettings();

            TxtUserName.Text = "ФИО Кассира: " + AppStateManager.User.Name;
            TxtINN.Text = settings.INN;
            TxtAddress.Text = settings.Address;
            TxtDateTime.Text = model.Date.ToString("dd.MM.yyyy HH.mm");
            TxtChequeNumber.Text = "№  чека: " + model.Number.ToString();
            TxtShopPhoneNumber.Text = "Телефон номер: " + settings.PnoneNumber;
            TxtCaptionLogo.Text = settings.CaptionLogoText;
            TxtHeader.Text = settings.Header;
            TxtOficcialName.Text = settings.OficcialName;
            TxtFooter.Text = settings.Footer;

           
            // The logo is loaded only when a file name is configured and the file exists.
            // Otherwise the image is collapsed so that it leaves no empty space.
            if (!string.IsNullOrEmpty(settings.CaptionLogoFileName) && File.Exists(settings.CaptionLogoFileName))
                CaptionLogoImage.Source = new System.Windows.Media.Imaging.BitmapImage(new Uri(settings.CaptionLogoFileName));
            else
                CaptionLogoImage.Visibility = Visibility.Collapsed;
            TxtNDS.Visibility = Visibility.Visible;
            TxtNDS.Text = string.Format("В т.ч НДС: {0}", model.VATAmount);


            if (model.DiscountAmount > 0)
            {
                TxtSum.Text = string.Format("Сумма без скидки: {0}", model.Amount + model.DiscountAmount);
                // The percentage is taken against the pre-discount sum. Amount 900 and
                // DiscountAmount 100 give 100 * 100 / 1000 = 10, which prints as "Скидка: 100
                // 10%".
                var DiscountPercentage = Math.Round(model.DiscountAmount * 100 / (model.Amount + model.DiscountAmount), 2);
                TxtDiscount.Text = string.Format("Скидка: {0}  {1}%", model.DiscountAmount, DiscountPercentage);
            }
            else
            {
                TxtSum.Visibility = Visibility.Collapsed;
                TxtDiscount.Visibility = Visibility.Collapsed;
            }

            TxtGrandTotal.Text = string.Format("ОНЛАЙН ОПЛАТА: {0}", model.Amount);
            // With Amount 500 this prints 500 * 0.01 = 5.00.
            TxtNsP.Text = string.Format("К UMED: {0}", model.Amount * TNsP);

            // Number counts items, not payments. It is incremented only in the item loop, so items
            // are numbered 1, 2, 3 in list order.
            var Number = 0;
            foreach (var payment in payments)
            {
                // Each payment adds a label and an amount line. PaymentTypeId 1 maps to the cash
                // label and every other id to the non-cash label.
                PaymentsControl.Children.Add(new TextBlock
                {
                    FontFamily = new FontFamily("Roboto"),
                    FontSize = 13,
                    TextWrapping = System.Windows.TextWrapping.Wrap,
                    FontWeight = FontWeights.Medium,
                    Text = payment.PaymentTypeId == 1 ? "Наличными" : "Безналичными",
                    Padding = new Thickness(0)
                });

                // The VAT note on this line is fixed text and does not depend on the items' VAT
                // rates.
                PaymentsControl.Children.Add(new TextBlock
                {
                    FontFamily = new FontFamily("Roboto"),
                    FontSize = 13,
                    TextWrapping = System.Windows.TextWrapping.Wrap,
                    FontWeight = FontWeights.Medium,
                    Text = string.Format("{0} (В т.ч. НДС 15%)", payment.Amount),
                    HorizontalAlignment = HorizontalAlignment.Right
                });
            }

            foreach (var item in Items)
            {
                var Quanity = "";

                // Only FactoryName is shortened here, to 10 characters, by writing back into the
                // item. Product names print in full.
                if (!string.IsNullOrEmpty(item.FactoryName) && item.FactoryName.Length > 10)
                    item.FactoryName = item.FactoryName.Substring(0, 10);
                Number++;
                ProductsControl.Children.Add(new TextBlock
                {
                    FontFamily = new FontFamily("Roboto"),
                    FontSize = 13,
                    TextWrapping = System.Windows.TextWrapping.Wrap,
                    FontWeight = FontWeights.Medium,
                    Text = $"{item.ProductName} / {item.FactoryName} {item.SalePrice}       {Number}",

                });
                Quanity = "";
                if (item.Quantity > 0)
                    Quanity = $"х{item.QuantityDisplay}";
                Quanity = $"{item.TotalSalePrice} = {Quanity}";
                
                ProductsControl.Children.Add(new TextBlock
                {
                    FontFamily = new FontFamily("Roboto"),
                    FontSize = 12,
                    Margin = new Thickness(0,0,0,0),
                    TextWrapping = System.Windows.TextWrapping.Wrap,
                    FontWeight = FontWeights.Medium,
                    Text = Quanity
                });

                // Added only for items with a non-zero Discount. DiscountPercentage is read as a
                // fraction, and as 0 when null, so 0.05 prints as 5.
                if (item.Discount != 0)
                ProductsControl.Children.Add(new TextBlock
                {
                    FontFamily = new FontFamily("Roboto"),
                    FontSize = 11,
                    Margin = new Thickness(5, 0, 0, 0),
                    TextWrapping = System.Windows.TextWrapping.Wrap,
                    FontWeight = FontWeights.Medium,
                    Text = $"Скидка {Math.Round((item.DiscountPercentage ?? 0) * 100, 2)} % = {item.DiscountAmount}"
                });

                // Items with a VAT of 0 get the no-VAT label instead of a rate and amount.
                var Text = item.VAT != 0 ? $"НДС {item.VAT} % = {item.VATAmount}" : "БЕЗ НДС";
                ProductsControl.Children.Add(new TextBlock
                {
                    FontFamily = new FontFamily("Roboto"),
                    FontSize = 11,
                    Margin = new Thickness(5, 0, 0, 0),
                    TextWrapping = System.Windows.TextWrapping.Wrap,
                    FontWeight = FontWeights.Medium,
                    Text = $"{Text}"
                });

                // TNsP * 100 prints the rate, and the amount uses TotalSoldPrice, so a
                // TotalSoldPrice of 250 gives 2.50.
                Quanity = $"К kNUm {TNsP * 100} % = {item.TotalSoldPrice * TNsP}";
                ProductsControl.Children.Add(new TextBlock
                {
                    FontFamily = new FontFamily("Roboto"),
                    FontSize = 11,
                    Margin = new Thickness(5, 0, 0, 0),
                    TextWrapping = System.Windows.TextWrapping.Wrap,
                    FontWeight = FontWeights.Medium,
                    Text = Quanity
                });

                ProductsControl.Children.Add(new Rectangle
                {
                    Stroke = Brushes.Black,
                    StrokeThickness = 1.0001,
                    StrokeDashArray = new DoubleCollection { 1, 2 },
                    Margin = new Thickness(0, 1, 0, 1)
                });
            }

            // The QR image is set only for non-empty text. Unlike the preliminary receipt, the
            // QRCode element is not collapsed otherwise.
            if (!string.IsNullOrEmpty(QrCodeText))
                QRCode.Source = Barcodes.BarcodeImageFactory.CreateQrCodeImage(QrCodeText);
        }
    }
}
