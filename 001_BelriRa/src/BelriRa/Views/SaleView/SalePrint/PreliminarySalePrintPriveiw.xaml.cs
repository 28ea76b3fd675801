/*
 * Builds a preliminary sale receipt as a WPF control entirely in its constructor. It loads
 * SalePrintSetting for shop details, fills the header from the settings, the current user and the
 * sale, then appends a fixed group of elements per sale item to ProductsControl. VAT, subtotal and
 * discount lines are hidden, so the only total shown is the sale amount.
 */
using LanvoLix.Models.Documents;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;
using System.Windows.Shapes;

namespace BelriRa.Views.SaleView.SalePrint
{
    /// <summary>
    /// Interaction logic for PreliminarySalePrintPriveiw.xaml
    /// </summary>
    public partial class PreliminarySalePrintPriveiw : UserControl
    {
        public PreliminarySalePrintPriveiw(SaleModel model, List<SaleItemModel> Items, string barcodeText, string notes)
        {
            // InitializeComponent must run first, because the named text blocks and panels used
            // below exist only after the XAML is loaded.
            InitializeComponent();

            SalePrintSetting settings = SalePrintSetting.LoadSettings();

            TxtUserName.Text = "ФИО Кассира: " + AppStateManager.User.Name;
            TxtAddress.Text = settings.Address;
            TxtDateTime.Text = model.Date.ToString("dd.MM.yyyy HH.mm");
            TxtShopPhoneNumber.Text = "Телефон номер: " + settings.PnoneNumber;
            TxtHeader.Text = settings.Header;
            TxtOficcialName.Text = settings.OficcialName;
            // Null or empty notes collapse the notes block instead of leaving a blank line, and
            // the same rule applies to the QR code below.
            if (string.IsNullOrEmpty(notes))
                TxtNotess.Visibility = Visibility.Collapsed;
            else
                TxtNotess.Text = notes;

            if (!string.IsNullOrEmpty(barcodeText))
                QRCode.Source = Barcodes.BarcodeImageFactory.CreateQrCodeImage(barcodeText);
            else
                QRCode.Visibility = Visibility.Collapsed;
            TxtNDS.Visibility = Visibility.Collapsed;
            TxtSum.Visibility = Visibility.Collapsed;


            TxtDiscount.Visibility = Visibility.Collapsed;

            TxtGrandTotal.Text = string.Format("ИТОГО К ОПЛАТЕ: {0}", model.Amount);

            foreach (var item in Items)
            {
                var Quanity = "";

                // Names are cut to 30 characters by writing back into the SaleItemModel itself, so
                // the caller's list holds the shortened names afterwards. ProductName is read
                // without a null check and must be set.
                if (item.ProductName.Length > 30)
                    item.ProductName = item.ProductName.Substring(0, 30);

                if (!string.IsNullOrEmpty(item.FactoryName) && item.FactoryName.Length > 10)
                    item.FactoryName = item.FactoryName.Substring(0, 10);

                // Each item yields four children in order: a name line, a total-and-quantity line,
                // a storage location line and a dashed separator.
                ProductsControl.Children.Add(new TextBlock
                {
                    FontFamily = new FontFamily("Roboto"),
                    FontSize = 13,
                    TextWrapping = System.Windows.TextWrapping.Wrap,
                    FontWeight = FontWeights.Medium,
                    Text = $"          {item.ProductName} / {item.FactoryName} /{item.SalePrice}",

                });
                Quanity = "";
                if (item.Quantity > 0)
                    Quanity = $"х{item.QuantityDisplay}";
                // With TotalSalePrice 150 and QuantityDisplay 3 this gives "150 = х3". When
                // Quantity is zero or less, the quantity part stays empty and the line ends with
                // "= ".
                Quanity = $"{item.TotalSalePrice} = {Quanity}";
                ProductsControl.Children.Add(new TextBlock
                {
                    FontFamily = new FontFamily("Roboto"),
                    FontSize = 12,
                    Margin = new Thickness(0, 0, 0, 0),
                    TextWrapping = System.Windows.TextWrapping.Wrap,
                    FontWeight = FontWeights.Medium,
                    Text = Quanity
                });
         
                ProductsControl.Children.Add(new TextBlock
                {
                    FontFamily = new FontFamily("Roboto"),
                    FontSize = 11,
                    Margin = new Thickness(0, 0, 0, 0),
                    TextWrapping = System.Windows.TextWrapping.Wrap,
                    FontWeight = FontWeights.Medium,
                    Text = $"Место хранения: {item.StorageLocation}"
                });

               

                // A thin dotted rectangle separates this item from the next. The dash array 1, 2
                // draws one unit on and two off.
                ProductsControl.Children.Add(new Rectangle
                {
                    Stroke = Brushes.Black,
                    StrokeThickness = 1.0001,
                    StrokeDashArray = new DoubleCollection { 1, 2 },
                    Margin = new Thickness(0, 1, 0, 1)
                });
            }
        }
    }
}
