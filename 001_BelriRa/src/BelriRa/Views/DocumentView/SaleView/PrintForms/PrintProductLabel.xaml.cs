/*
 * A product label control that shows the firm name from the saved sale print settings, together
 * with the product's name and sales price.
 */
using BelriRa.Views.RestView;
using BelriRa.Views.SaleView.SalePrint;
using System.Windows;
using System.Windows.Controls;

namespace BelriRa.Views.DocumentView.SaleView.PrintForms
{
    /// <summary>
    /// Логика взаимодействия для PrintProductLabel.xaml
    /// </summary>
    public partial class PrintProductLabel : UserControl
    {
        public PrintProductLabel(RestModel restModel)
        {
            InitializeComponent();

            SalePrintSetting s = SalePrintSetting.LoadSettings();
            FirmNameTextBlock.Text = s.OficcialName;
            productNameTextBlock.Text = restModel.ProductName;
            // "N2" gives two decimals with group separators in the current culture, for example
            // 1234.5 becomes "1,234.50" under en-US.
            priceTextBlock.Text = restModel.PriceSales.ToString("N2");
        }
    }
}
