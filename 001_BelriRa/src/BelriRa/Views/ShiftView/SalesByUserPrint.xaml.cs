/*
 * Fills a printable shift summary control from a ShiftModel, the saved print settings and the
 * current application state. The constructor writes headers (firm, address, shift number, first
 * and last receipt times, print time, branch, user). It then fills six sections: retail sales,
 * customer returns, customer payments, supplier payments, money in and out, and grand totals by
 * payment type. Each section writes a count and a total formatted as "#,##0.00". It then adds two
 * TextBlocks per entry to that section's uniform grid: a label, then a right-aligned amount. The
 * pairing of label and amount therefore depends on the grid's column layout.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using LanvoLix.Models.Documents;
using BelriRa.Views.CustomerView;
using BelriRa.Views.MoneOperationView;
using BelriRa.Views.SaleView.SalePrint;
using BelriRa.Views.SupplierView;

namespace BelriRa.Views.ShiftView
{
    public partial class SalesByUserPrint : UserControl
    {
        public SalesByUserPrint(ShiftModel model)
        {
            // InitializeComponent must run first, because every Txt* field and uniform grid used
            // below is created by it and is null before it.
            InitializeComponent();
            // Settings are loaded again on each construction, so edits made before printing show
            // up in the next report.
            var setting = SalePrintSetting.LoadSettings();
            TxtFirmName.Text = setting.OficcialName;
            TxtAddress.Text = setting.Address;
            TxtZReportNumber.Text = model.ShiftNumber.ToString();
            // The receipt dates are nullable; when one is null the matching text block keeps
            // whatever text the markup gave it.
            if (model.FirstReceiptDate != null)
                TxtZReportOpen.Text = model.FirstReceiptDate.Value.ToString("dd.MM.yyyy HH:mm:ss");
            // This is the moment of printing, taken from the local clock, not a time stored in the
            // shift.
            TxtDateTime.Text = DateTime.Now.ToString("dd.MM.yyyy HH:mm:ss");
            TxtBranchName.Text = AppStateManager.BranchName;
            if (model.LastReceiptDate != null)
                TxtZReportClose.Text = model.LastReceiptDate.Value.ToString("dd.MM.yyyy HH:mm:ss");
            
            // The user name comes from the current application state, not from the model, so it
            // shows whoever prints the report.
            TxtOpenUserName.Text = AppStateManager.User.Name;
            TxtSaleChequeCount.Text = model.SalesCount.ToString();
            // Only RetailSale entries are summed here. For example, Cash 100 and Card 50.5 give
            // "150.50", with the group separator taken from the current culture.
            TxtTotalSales.Text = model.ShiftPaymentModels.Where(a => a.SaleType == SaleType.RetailSale).Sum(a => a.Amount)
                .ToString("#,##0.00");
            // Entries are listed one by one without grouping, so two entries with the same payment
            // type print as two lines. Amounts use the default decimal ToString, not the
            // "#,##0.00" format used for the totals.
            foreach (var salePayment in model.ShiftPaymentModels.Where(a => a.SaleType == SaleType.RetailSale))
            {
                SalePaymentTypeUniformGrid.Children.Add(new TextBlock
                {
                    FontFamily = new FontFamily("Courier New"),
                    FontSize = 13,
                    TextWrapping = TextWrapping.Wrap,
                    FontWeight = FontWeights.Medium,
                    Text = $"{salePayment.PaymentType} - общая сумма: "
                });
                SalePaymentTypeUniformGrid.Children.Add(new TextBlock
                {
                    FontFamily = new FontFamily("Courier New"),
                    FontSize = 13,
                    FontWeight = FontWeights.Medium,
                    TextWrapping = TextWrapping.Wrap,
                    HorizontalAlignment = System.Windows.HorizontalAlignment.Right,
                    Text = $"{salePayment.Amount}"
                });
            }

            // The return count is read from the model and is separate from how many return payment
            // rows follow.
            TxtRefoundChequeCount.Text = model.ReturnCount.ToString();
            TxtRefoundSales.Text = model.ShiftPaymentModels.Where(a => a.SaleType == SaleType.ReturnFromCustomer).Sum(a => a.Amount)
                .ToString("#,##0.00");
            foreach (var retPayment in model.ShiftPaymentModels.Where(a => a.SaleType == SaleType.ReturnFromCustomer))
            {
                ReturnPaymentTypeUniformGrid.Children.Add(new TextBlock
                {
                    FontFamily = new FontFamily("Courier New"),
                    FontSize = 13,
                    FontWeight = FontWeights.Medium,
                    TextWrapping = TextWrapping.Wrap,
                    Text = $"{retPayment.PaymentType} - общая сумма: "
                });
                ReturnPaymentTypeUniformGrid.Children.Add(new TextBlock
                {
                    FontFamily = new FontFamily("Courier New"),
                    FontSize = 13,
                    FontWeight = FontWeights.Medium,
                    TextWrapping = TextWrapping.Wrap,
                    HorizontalAlignment = System.Windows.HorizontalAlignment.Right,
                    Text = $"{retPayment.Amount}"
                });
            }
            
            // Here the count is the number of payment entries, unlike the sales and return counts,
            // which come from model fields.
            TxtCustomerPaymentCount.Text = model.CustomerPayments.Count.ToString();
            TxtCustomerPaymentAmount.Text = model.CustomerPayments.Sum(a => a.Amount).ToString("#,##0.00");
            foreach (var retPayment in model.CustomerPayments)
            {
                CustomerPaymentTypeUniformGrid.Children.Add(new TextBlock
                {
                    FontFamily = new FontFamily("Courier New"),
                    FontSize = 13,
                    FontWeight = FontWeights.Medium,
                    TextWrapping = TextWrapping.Wrap,
                    Text = $"{retPayment.PaymentType} - общая сумма: "
                });
                CustomerPaymentTypeUniformGrid.Children.Add(new TextBlock
                {
                    FontFamily = new FontFamily("Courier New"),
                    FontSize = 13,
                    FontWeight = FontWeights.Medium,
                    TextWrapping = TextWrapping.Wrap,
                    HorizontalAlignment = System.Windows.HorizontalAlignment.Right,
                    Text = $"{retPayment.Amount}"
                });
            }
            
            // Supplier payments follow the same pattern: the count of entries, the formatted sum,
            // then one label and amount pair per entry.
            TxtSupplierPaymentCount.Text = model.SupplierPayments.Count.ToString();
            TxtSupplierPaymentAmount.Text = model.SupplierPayments.Sum(a => a.Amount).ToString("#,##0.00");
            foreach (var retPayment in model.SupplierPayments)
            {
                SupplierPaymentTypeUniformGrid.Children.Add(new TextBlock
                {
                    FontFamily = new FontFamily("Courier New"),
                    FontSize = 13,
                    FontWeight = FontWeights.Medium,
                    TextWrapping = TextWrapping.Wrap,
                    Text = $"{retPayment.PaymentType} - общая сумма: "
                });
                SupplierPaymentTypeUniformGrid.Children.Add(new TextBlock
                {
                    FontFamily = new FontFamily("Courier New"),
                    FontSize = 13,
                    FontWeight = FontWeights.Medium,
                    TextWrapping = TextWrapping.Wrap,
                    HorizontalAlignment = System.Windows.HorizontalAlignment.Right,
                    Text = $"{retPayment.Amount}"
                });
            }

            // A single count covers both directions, while the in and out sums are shown
            // separately.
            TxtMoneyOperationCount.Text = model.MoneyOperation.Count.ToString();
            TxtMoneyOperationInAmount.Text = model.MoneyOperation.Sum(a => a.AmountIn).ToString("#,##0.00");
            TxtMoneyOperationOutAmount.Text = model.MoneyOperation.Sum(a => a.AmountOut).ToString("#,##0.00");
            // Only entries with a nonzero AmountIn are listed. An entry with both amounts nonzero
            // appears in this grid and in the out grid.
            foreach (var retPayment in model.MoneyOperation.Where(a => a.AmountIn != 0))
            {
                MoneyOperationInUniformGrid.Children.Add(new TextBlock
                {
                    FontFamily = new FontFamily("Courier New"),
                    FontSize = 13,
                    FontWeight = FontWeights.Medium,
                    TextWrapping = TextWrapping.Wrap,
                    Text = $"{retPayment.PaymentType} - общая сумма: "
                });
                MoneyOperationInUniformGrid.Children.Add(new TextBlock
                {
                    FontFamily = new FontFamily("Courier New"),
                    FontSize = 13,
                    FontWeight = FontWeights.Medium,
                    TextWrapping = TextWrapping.Wrap,
                    HorizontalAlignment = System.Windows.HorizontalAlignment.Right,
                    Text = $"{retPayment.AmountIn}"
                });
            }

            // This mirrors the loop above for AmountOut, so an entry whose amounts are both zero
            // appears in neither grid.
            foreach (var retPayment in model.MoneyOperation.Where(a => a.AmountOut != 0))
            {
                MoneyOperationOutUniformGrid.Children.Add(new TextBlock
                {
                    FontFamily = new FontFamily("Courier New"),
                    FontSize = 13,
                    FontWeight = FontWeights.Medium,
                    TextWrapping = TextWrapping.Wrap,
                    Text = $"{retPayment.PaymentType} - общая сумма: "
                });
                MoneyOperationOutUniformGrid.Children.Add(new TextBlock
                {
                    FontFamily = new FontFamily("Courier New"),
                    FontSize = 13,
                    FontWeight = FontWeights.Medium,
                    TextWrapping = TextWrapping.Wrap,
                    HorizontalAlignment = System.Windows.HorizontalAlignment.Right,
                    Text = $"{retPayment.AmountOut}"
                });
            }
            
            // The total adds every ShiftPaymentModels entry, whatever its SaleType, using the
            // stored sign. Retail 150 and a return stored as 20 give 170. Customer payments,
            // supplier payments and money operations are not included.
            TxtTotalAmount.Text = model.ShiftPaymentModels.Sum(a => a.Amount).ToString("#,##0.00");
            TxtAllReceiptCount.Text = model.AllReceiptCount.ToString();
            // The grouping is by PaymentType only, so retail and return entries merge. For
            // example, Cash 100 sale, Cash 20 return and Card 50 give Cash 120 and Card 50. The
            // nullable Sum skips null values, and every group has at least one entry.
            var totalsByPaymentId = (from m in model.ShiftPaymentModels
                    group m by m.PaymentType
                    into g
                    select new {g.Key, Sum = g.Sum(a => (decimal?) a.Amount)})
                .ToList();
            // Groups come out in order of each payment type's first appearance in
            // ShiftPaymentModels.
            foreach (var retPayment in totalsByPaymentId)
            {
                GrandTotalsUniformGrid.Children.Add(new TextBlock
                {
                    FontFamily = new FontFamily("Courier New"),
                    FontSize = 13,
                    FontWeight = FontWeights.Medium,
                    TextWrapping = TextWrapping.Wrap,
                    Text = $"{retPayment.Key} - общая сумма: "
                });
                // The nullable sum is interpolated unformatted. Only this amount block sets
                // Padding, here explicitly to zero.
                GrandTotalsUniformGrid.Children.Add(new TextBlock
                {
                    FontFamily = new FontFamily("Courier New"),
                    FontSize = 13,
                    FontWeight = FontWeights.Medium,
                    TextWrapping = TextWrapping.Wrap,
                    HorizontalAlignment = System.Windows.HorizontalAlignment.Right,
                    Text = $"{retPayment.Sum}",
                    Padding = new System.Windows.Thickness(0)
                });
            }
        }
    }
}
