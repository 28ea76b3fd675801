/*
 * Builds a printable sale or return receipt as a WPF control, filling every text field and list in
 * the constructor from the sale, its lines, its payments, the fiscal receipt data and product
 * labels. Header details come from saved print settings, and they are replaced by settings loaded
 * for the EPOS or FiscalDriveAPI fiscalization type when that type is used. Payments become
 * label/value rows in a grid. Sale lines are merged by product identity and printed as numbered
 * blocks, each ending with a dotted separator. A QR code image is added at the end when the fiscal
 * data carries a URL.
 */
using LanvoLix.Models.Documents;
using LanvoLix.Models.Documents.Sales;
using BelriRa.Views.SaleView;
using BelriRa.Views.SaleView.SalePrint;
using BelriRa.Views.VirtualPOS;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace BelriRa.Views.DocumentView.SaleView.PrintForms
{
    /// <summary>
    /// Логика взаимодействия для ReceiptPrintViewMELDEVIOUz.xaml
    /// </summary>
    public partial class ReceiptPrintViewMELDEVIOUz : UserControl
    {


        /// <summary>
        /// Everything is drawn once here; nothing is redrawn later, so a receipt for changed data
        /// needs a new instance. All arguments are read without null checks, so model, Items,
        /// payments, fiscalReceiptInfo and productLabels must be non-null.
        /// </summary>
        public ReceiptPrintViewMELDEVIOUz(SaleModel model, List<SaleItemModel> Items, List<SalePayment> payments,
            FiscalReceipInfo fiscalReceiptInfo, List<SaleItemProductLabel> productLabels)
        {
            // Must run before any field is touched, because it creates the named elements such as
            // TxtFirmName and PaymentTypeUniformGrid that the rest of the constructor fills.
            InitializeComponent();
            // The saved print settings are the default source of header and footer text. The two
            // checks below compare the same property, so at most one of them replaces this object.
            SalePrintSetting obj = SalePrintSetting.LoadSettings();
            // For EPOS the header comes from the EPOS settings instead. Footer is not copied, so
            // it keeps whatever a fresh SalePrintSetting holds, and the official name is blanked.
            if (fiscalReceiptInfo.FiscalizationAppType == FiscalizationAppType.EPOS)
            {
                obj = new SalePrintSetting();
                EPosSettingsModel posSettingsModel = EPosSettingsViewModel.LoadSettings();
                obj.PnoneNumber = posSettingsModel.CompanyPhoneNumber;
                obj.Address = posSettingsModel.СompanyAddress;
                obj.Header = posSettingsModel.СompanyName;
                obj.INN = posSettingsModel.INN;
                obj.OficcialName = string.Empty;
            }

            // For FiscalDriveAPI every header field, Footer included, is taken from that driver's
            // saved settings.
            if (fiscalReceiptInfo.FiscalizationAppType == FiscalizationAppType.FiscalDriveAPI)
            {
                obj = new SalePrintSetting();
                var model1 = MELDEVIOFiscalization.MELDEVIODirect.TSFiscalDriveAPISettingsViewModel.LoadSettings();
                obj.PnoneNumber = model1.PnoneNumber;
                obj.Address = model1.СompanyAddress;
                obj.Header = model1.Header;
                obj.INN = model1.INN;
                obj.OficcialName = model1.OficcialName;
                obj.Footer = model1.Footer;
            }

            TxtFirmName.Text = obj.Header;
            TxtFirmOficialName.Text = obj.OficcialName;
            TxtShopPhoneNumber.Text = "Tel: " + obj.PnoneNumber;
            // Any SaleType other than RetailSale prints the return title, not only an explicit
            // return type.
            CheckType.Text = model.SaleType == SaleType.RetailSale ? "Чек на продажу" : "Чек на возврат";
            // Reads the current user from AppStateManager, so a user must be logged in before a
            // receipt is built.
            TxtUserName.Text = "Продавец: " + AppStateManager.User.Name;
            TxtINN.Text = obj.INN;
            TxtAddress.Text = obj.Address;
            TxtFooter.Text = obj.Footer;



            // Fixed day-first format with 24-hour time, for example 05.03.2024 14:07:09.
            TxtDateTime.Text = model.Date.ToString("dd.MM.yyyy HH:mm:ss");
            TxtChequeNumber.Text = "№" + model.Number;
            // A null receipt sequence prints as an empty field rather than failing.
            TxtFMCheckInfo.Text = fiscalReceiptInfo.ReceiptSeq ?? "";

            ShiftNumber.Text = fiscalReceiptInfo.ZReportNumber.ToString();
            TxtVirtualPosNumb.Text = fiscalReceiptInfo.AppSerialNumber;
            // The summary discount rows appear only for a positive discount. The sum shown is the
            // amount before discount, and the percent is the discount's share of it. Example:
            // Amount 90 and DiscountAmount 10 give a sum of 100 and a percent of 10/100*100 = 10.
            // Math.Abs makes a negative Amount count by its size.
            if (model.DiscountAmount > 0)
            {
                var percent = Math.Round(((model.DiscountAmount / (Math.Abs(model.Amount) + model.DiscountAmount)) * 100), 0);
                TxtSum.Visibility = Visibility.Visible;
                TxtSum.Text = $"Сумма со скидкой: {Math.Abs(model.Amount) + model.DiscountAmount}";
                TxtDiscount.Text = $"Скидка: {percent}% - {model.DiscountAmount}";
            }
            else
            {
                // Both rows are collapsed so they take no space on the printed receipt.
                TxtSum.Visibility = Visibility.Collapsed;
                TxtDiscount.Visibility = Visibility.Collapsed;
            }

            string Nds = $"Сумма налога: {model.VATAmount}";
            TxtNDS.Text = Nds;
            // The grand total prints Amount as stored, sign included, unlike the discount rows,
            // which use its absolute value.
            TxtGrandTotal.Text = $"Итого: {model.Amount}";

            TxtFMNumber.Text = fiscalReceiptInfo.TerminalId;
            TxtFMSign.Text = fiscalReceiptInfo.FiscalSign;
            TxtVirtualPosNumb.Text = fiscalReceiptInfo.AppSerialNumber;

            // Each payment adds cells in label-then-value order, with the value right-aligned. A
            // payment therefore adds two cells with no card type, four with card type 1, 2 or
            // another value, and eight with card type 3, so the grid keeps its pairs aligned.
            foreach (var item in payments)
            {
                PaymentTypeUniformGrid.Children.Add(new TextBlock
                {
                    FontFamily = new FontFamily("Courier New"),
                    FontSize = 12,
#pragma warning disable CS0618 // Type or member is obsolete
                    TextWrapping = TextWrapping.Wrap,
#pragma warning restore CS0618 // Type or member is obsolete
                    FontWeight = FontWeights.Medium,
                    Text = $"{EnumHelper.ToDescription((PaymentTypeForPrint)item.PaymentTypeId)} :"
                });

                PaymentTypeUniformGrid.Children.Add(new TextBlock
                {
                    FontFamily = new FontFamily("Courier New"),
                    FontSize = 12,
#pragma warning disable CS0618 // Type or member is obsolete
                    TextWrapping = TextWrapping.Wrap,
#pragma warning restore CS0618 // Type or member is obsolete
                    FontWeight = FontWeights.Medium,
                    HorizontalAlignment = HorizontalAlignment.Right,
                    Text = $"{item.Amount}"
                });

                if (item.CardType != null)
                {

                    PaymentTypeUniformGrid.Children.Add(new TextBlock
                    {
                        FontFamily = new FontFamily("Courier New"),
                        FontSize = 11,
#pragma warning disable CS0618 // Type or member is obsolete
                        TextWrapping = TextWrapping.Wrap,
#pragma warning restore CS0618 // Type or member is obsolete
                        FontWeight = FontWeights.Medium,
                        Text = "Тип карты"
                    });

                    // Only card types 1, 2 and 3 have names. Any other non-null value prints the
                    // "Тип карты" label beside an empty value.
                    string cardTypeName = "";
                    if (item.CardType == 1)
                    {
                        cardTypeName = "Humo";
                    }
                    if (item.CardType == 2)
                    {
                        cardTypeName = "Uzcard";
                    }
                    if (item.CardType == 3)
                    {
                        cardTypeName = "Visa";
                    }
                    PaymentTypeUniformGrid.Children.Add(new TextBlock
                    {
                        FontFamily = new FontFamily("Courier New"),
                        FontSize = 11,
#pragma warning disable CS0618 // Type or member is obsolete
                        TextWrapping = TextWrapping.Wrap,
#pragma warning restore CS0618 // Type or member is obsolete
                        FontWeight = FontWeights.Medium,
                        HorizontalAlignment = HorizontalAlignment.Right,
                        Text = cardTypeName
                    });

                    // Only card type 3 adds the fiscal payment ID and card number rows. Both
                    // values use NoWrap, so each stays on one line.
                    if (item.CardType == 3)
                    {
                        PaymentTypeUniformGrid.Children.Add(new TextBlock
                        {
                            FontFamily = new FontFamily("Courier New"),
                            FontSize = 11,
#pragma warning disable CS0618 // Type or member is obsolete
                            TextWrapping = TextWrapping.Wrap,
#pragma warning restore CS0618 // Type or member is obsolete
                            FontWeight = FontWeights.Medium,
                            Text = "ИД.Платежа фискализации:"
                        });

                        PaymentTypeUniformGrid.Children.Add(new TextBlock
                        {
                            FontFamily = new FontFamily("Courier New"),
                            FontSize = 11,
#pragma warning disable CS0618 // Type or member is obsolete
                            TextWrapping = TextWrapping.NoWrap,
#pragma warning restore CS0618 // Type or member is obsolete
                            FontWeight = FontWeights.Medium,
                            HorizontalAlignment = HorizontalAlignment.Right,
                            Text = item.PPTID
                        });

                        PaymentTypeUniformGrid.Children.Add(new TextBlock
                        {
                            FontFamily = new FontFamily("Courier New"),
                            FontSize = 11,
#pragma warning disable CS0618 // Type or member is obsolete
                            TextWrapping = TextWrapping.Wrap,
#pragma warning restore CS0618 // Type or member is obsolete
                            FontWeight = FontWeights.Medium,
                            Text = "Номер карты:"
                        });

                        PaymentTypeUniformGrid.Children.Add(new TextBlock
                        {
                            FontFamily = new FontFamily("Courier New"),
                            FontSize = 11,
#pragma warning disable CS0618 // Type or member is obsolete
                            TextWrapping = TextWrapping.NoWrap,
#pragma warning restore CS0618 // Type or member is obsolete
                            FontWeight = FontWeights.Medium,
                            HorizontalAlignment = HorizontalAlignment.Right,
                            Text = item.CardNumber
                        });
                    }
                }
            }

            // Sale lines with equal name, factory, price, package, MXIK, barcode, VAT and
            // prescription are merged into one printed product. Their quantity, sold total, VAT
            // amount and discount are summed. Example: two lines of the same product with quantity
            // 1 and total 5000 each print as one row with quantity 2 and total 10000. Labels are
            // gathered from productLabels whose SaleLineItemId matches the Id of any line in the
            // group. They are evaluated lazily when read in the loop below.
            var List = Items.GroupBy(a => new { a.ProductName, a.FactoryName, a.SalePrice, a.MeldevioPackageName, a.MXIK, a.Barcode, a.VAT, a.PrescriptionNumber })
           .Select(a => new
           {
               a.Key.ProductName,
               a.Key.FactoryName,
               a.Key.SalePrice,
               a.Key.MeldevioPackageName,
               a.Key.MXIK,
               a.Key.Barcode,
               a.Key.VAT,
               a.Key.PrescriptionNumber,
               Quantity = a.Sum(a2 => a2.Quantity),
               TotalSoldPrice = a.Sum(a2 => a2.TotalSoldPrice),
               ProductLabelList = productLabels.Where(a1 => a.Select(a2 => a2.Id).Contains(a1.SaleLineItemId)).Select(a1 => a1.ProductLabel),
               VATAmount = a.Sum(a2 => a2.VATAmount),
               DiscountAmount = a.Sum(a2 => a2.DiscountAmount)
           }).ToList();


            // Products are numbered from 1 in the order the groups were produced.
            int i = 0;
            foreach (var item in List)
            {
                i += 1;
                string Taxvalue = "";
               
                // Factory names longer than 20 characters are cut to 20 and followed by "...", so
                // a 25-character name prints as 23 characters. FactoryName is read by Length, so
                // it must not be null.
                var FactoryName = item.FactoryName.Length > 20 ? item.FactoryName.Substring(0, 20) + "..." : item.FactoryName;
                ProductsControl.Children.Add(new TextBlock
                {
                    FontFamily = new FontFamily("Courier New"),
                    FontSize = 12,
#pragma warning disable CS0618 // Type or member is obsolete
                    TextWrapping = TextWrapping.Wrap,
#pragma warning restore CS0618 // Type or member is obsolete
                    FontWeight = FontWeights.Bold,
                    Text = $"{i}. \"{item.ProductName}\" ({FactoryName})"
                });


                Taxvalue = "";
                

                // Prints quantity times price and then the pre-discount line total. Example:
                // Quantity 2, SalePrice 5000, TotalSoldPrice 9000 and DiscountAmount 1000 print
                // "2x5000 шт 10000". Math.Abs keeps the total positive when the sold total is
                // negative, and a null discount counts as zero.
                Taxvalue = $"{item.Quantity}x{item.SalePrice} шт {Math.Abs(item.TotalSoldPrice) + (item.DiscountAmount ?? 0)}";
                ProductsControl.Children.Add(new TextBlock
                {
                    FontFamily = new FontFamily("Courier New"),
                    FontSize = 11,
                    Margin = new Thickness(0, 0, 0, 0),
#pragma warning disable CS0618 // Type or member is obsolete
                    TextWrapping = TextWrapping.Wrap,
#pragma warning restore CS0618 // Type or member is obsolete
                    FontWeight = FontWeights.Medium,
                    Text = Taxvalue
                });

                // Skipped only when the summed discount equals zero.
                if (item.DiscountAmount != 0)
                {
                    // Defaults to 100 so that a line sold for zero shows a full discount. This
                    // also avoids dividing by a zero base when the discount is zero too.
                    decimal percent = 100;
                    if (item.TotalSoldPrice != 0)
                    {
                        // The percent is the discount's share of the pre-discount total, rounded
                        // to a whole number. Example: discount 1000 on a sold total of 9000 gives
                        // 1000/10000*100 = 10.
                        percent = Math.Round(((item.DiscountAmount ?? 0) / (Math.Abs(item.TotalSoldPrice) + (item.DiscountAmount ?? 0)) * 100), 0);
                    }
                    ProductsControl.Children.Add(new TextBlock
                    {
                        FontFamily = new FontFamily("Courier New"),
                        FontSize = 11,
                        Margin = new Thickness(0, 0, 0, 0),
#pragma warning disable CS0618 // Type or member is obsolete
                        TextWrapping = TextWrapping.Wrap,
#pragma warning restore CS0618 // Type or member is obsolete
                        FontWeight = FontWeights.Medium,
                        Text = $"Скидка: {percent}% - {item.DiscountAmount}"
                    });
                }

                // The VAT row is the only product row with a 5-unit left margin, which indents it
                // under the price line.
                Taxvalue = $"НДС {item.VAT}% = {item.VATAmount}";
                ProductsControl.Children.Add(new TextBlock
                {
                    FontFamily = new FontFamily("Courier New"),
                    FontSize = 11,
                    Margin = new Thickness(5, 0, 0, 0),
#pragma warning disable CS0618 // Type or member is obsolete
                    TextWrapping = TextWrapping.Wrap,
#pragma warning restore CS0618 // Type or member is obsolete
                    FontWeight = FontWeights.Medium,
                    Text = Taxvalue
                });
                if (!string.IsNullOrEmpty(item.PrescriptionNumber))
                {
                    ProductsControl.Children.Add(new TextBlock
                    {
                        FontFamily = new FontFamily("Courier New"),
                        FontSize = 11,
                        Margin = new Thickness(0, 0, 0, 0),
#pragma warning disable CS0618 // Type or member is obsolete
                        TextWrapping = TextWrapping.Wrap,
#pragma warning restore CS0618 // Type or member is obsolete
                        FontWeight = FontWeights.Medium,
                        Text = "Номер рецепта :" + item.PrescriptionNumber
                    });
                }
                // The package row depends on MXIK being present, not on the package name, so an
                // empty package name still prints its label when MXIK is set.
                if (!string.IsNullOrEmpty(item.MXIK))
                {
                    ProductsControl.Children.Add(new TextBlock
                    {
                        FontFamily = new FontFamily("Courier New"),
                        FontSize = 11,
                        Margin = new Thickness(0, 0, 0, 0),
#pragma warning disable CS0618 // Type or member is obsolete
                        TextWrapping = TextWrapping.Wrap,
#pragma warning restore CS0618 // Type or member is obsolete
                        FontWeight = FontWeights.Medium,
                        Text = "Упаковка :" + item.MeldevioPackageName
                    });
                }
                // Printed for every product, so an empty MXIK prints just the "ИКПУ : " label.
                ProductsControl.Children.Add(new TextBlock
                {
                    FontFamily = new FontFamily("Courier New"),
                    FontSize = 11,
                    Margin = new Thickness(0, 0, 0, 0),
#pragma warning disable CS0618 // Type or member is obsolete
                    TextWrapping = TextWrapping.Wrap,
#pragma warning restore CS0618 // Type or member is obsolete
                    FontWeight = FontWeights.Medium,
                    Text = "ИКПУ : " + item.MXIK
                });

                // Only the first of the comma-separated barcodes is printed when the split yields
                // more than one part.
                if (!string.IsNullOrEmpty(item.Barcode))
                {
                    var barcode = item.Barcode;
                    var barcodearr = item.Barcode.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                    if (barcodearr.Count() > 1)
                    {
                        barcode = barcodearr[0];
                    }
                    // Also strips commas left in a single-part value. For example, "123," splits
                    // into one part, keeps the whole string and becomes "123", while "111,222"
                    // prints "111".
                    barcode = barcode.Replace(",", "");
                    ProductsControl.Children.Add(new TextBlock
                    {
                        FontFamily = new FontFamily("Courier New"),
                        FontSize = 11,
                        Margin = new Thickness(0, 0, 0, 0),
#pragma warning disable CS0618 // Type or member is obsolete
                        TextWrapping = TextWrapping.Wrap,
#pragma warning restore CS0618 // Type or member is obsolete
                        FontWeight = FontWeights.Medium,
                        Text = "Штрих-код КИУ: " + barcode
                    });
                }

                // The labels header and its rows appear only when at least one label matched the
                // group's line IDs.
                if (item.ProductLabelList != null && item.ProductLabelList.Count() > 0)
                {
                    ProductsControl.Children.Add(new TextBlock
                    {
                        FontFamily = new FontFamily("Courier New"),
                        FontSize = 11,
                        Margin = new Thickness(0, 0, 0, 0),
#pragma warning disable CS0618 // Type or member is obsolete
                        TextWrapping = TextWrapping.Wrap,
#pragma warning restore CS0618 // Type or member is obsolete
                        FontWeight = FontWeights.Medium,
                        Text = "Таблитца Маркировка:"
                    });


                    foreach (var label in item.ProductLabelList)
                    {

                        // Each label is trimmed to its printable part by ProductLabelHelper.
                        string ProdLabel = NordaRo.DataConfigurations.ProductLabelHelper.GetProductLabel(label);
                        ProductsControl.Children.Add(new TextBlock
                        {
                            FontFamily = new FontFamily("Courier New"),
                            FontSize = 10,
                            Margin = new Thickness(0, 0, 0, 0),
#pragma warning disable CS0618 // Type or member is obsolete
                            TextWrapping = TextWrapping.Wrap,
#pragma warning restore CS0618 // Type or member is obsolete
                            FontWeight = FontWeights.Medium,
                            Text = ProdLabel ?? ""
                        });
                    }
                }


                // A dotted line, with a dash pattern of 1 on and 2 off, separates each product
                // block from the next.
                ProductsControl.Children.Add(new System.Windows.Shapes.Rectangle
                {
                    Stroke = Brushes.Black,
#pragma warning disable CS0618 // Type or member is obsolete
                    StrokeThickness = 1.0001f,
#pragma warning restore CS0618 // Type or member is obsolete
                    StrokeDashArray = new System.Windows.Media.DoubleCollection(new double[] { 1, 2 }),
                    Margin = new Thickness(0, 1, 0, 1)
                });
            }

            // A blank or whitespace URL leaves the QRCode image source unchanged.
            if (!String.IsNullOrWhiteSpace(fiscalReceiptInfo.QrCodeURL))
            {
                QRCode.Source = Barcodes.BarcodeImageFactory.CreateQrCodeImage(fiscalReceiptInfo.QrCodeURL);
            }
        }
    }
}
