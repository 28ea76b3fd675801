/*
 * Builds a printable shift report from a ShiftModel, filling named text fields and label/amount
 * grids in a single constructor pass. Header text comes from saved print settings and the shift's
 * own dates, cash and user names. Each later section (sales, returns, customer payments, supplier
 * payments, cash in/out, grand totals) writes a count and a total, then adds rows to its grid.
 * Sales and returns throw when a non-zero count has no payment rows behind it.
 */
using LanvoLix.Models.Documents;
using BelriRa.Views.CustomerView;
using BelriRa.Views.MoneOperationView;
using BelriRa.Views.SaleView.SalePrint;
using BelriRa.Views.SupplierView;
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace BelriRa.Views.ShiftView
{
    /// <summary>
    /// Z-отчет для печати
    /// </summary>
    public partial class ReportPrint : UserControl
    {
        /// <summary>
        /// Content is set only here, and the grids are only ever appended to, so showing different
        /// shift data means creating a new instance.
        /// </summary>
        public ReportPrint(ShiftModel model)
        {
            // This must run first: the named text blocks and grids from the XAML are null until it
            // has run.
            InitializeComponent();
            // Settings are reloaded on every construction, so edits to the print settings show up
            // on the next printed report.
            SalePrintSetting salePrintSetting = SalePrintSetting.LoadSettings();

            TxtFirmName.Text = salePrintSetting.OficcialName;
            TxtAddress.Text = salePrintSetting.Address;
            TxtINN.Text = salePrintSetting.INN;

            TxtZReportNumber.Text = model.ShiftNumber.ToString();
            // In these custom formats "/" is the culture's date separator, so the printed
            // separator may differ. The trailing space is part of the text. The print time comes
            // from the local clock, not from the shift.
            TxtZReportOpen.Text = model.OpenDateTime.ToString("dd/MM/yyyy HH:mm:ss ");
            TxtDateTime.Text = DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss ");
            // CloseDateTime is nullable; for an open shift the null-conditional yields null
            // instead of throwing.
            TxtZReportClose.Text = model.CloseDateTime?.ToString("dd/MM/yyyy HH:mm:ss ");

            // "f2" has no group separators while the "n2" totals below do: 1234.5 prints as
            // "1234.50" here but "1,234.50" as a total in a comma-grouping culture.
            TxtShiftOpenMoney.Text = string.Format("{0:f2}", model.CashAtOpening);
            TxtShiftCloseMoney.Text = string.Format("{0:f2}", model.CashAtClosing);

            TxtOpenUserName.Text = model.OpenUser;
            TxtCloseUserName.Text = model.CloseUser;


            TxtBranchName.Text = AppStateManager.BranchName;

            TxtSaleChequeCount.Text = model.SalesCount.ToString();
            // The cheque count comes from SalesCount, while the total sums only RetailSale rows of
            // ShiftPaymentModels, so the two are computed independently.
            TxtTotalSales.Text = model.ShiftPaymentModels.Where(a => a.SaleType == SaleType.RetailSale).Sum(a => a.Amount).ToString("n2");

            var salePaymentTypes = model.ShiftPaymentModels.Where(a => a.SaleType == SaleType.RetailSale).ToList();
            // Consistency check: sales were counted but no payment rows exist. When both are zero,
            // the grid is simply left empty.
            if (salePaymentTypes.Count == 0 && model.SalesCount != 0)
                throw new Exception("processing payment grouping collection is empty for the SalePaymentTypeUniformGrid field");
            foreach (var salePaymentType in salePaymentTypes)
            {
                // Each row adds two children, the label and then the right-aligned amount. Adding
                // them in this order keeps each label beside its own amount.
                SalePaymentTypeUniformGrid.Children.Add(new TextBlock() { FontFamily = new FontFamily("Consolas"), FontSize = 13, TextWrapping = TextWrapping.Wrap, FontWeight = FontWeights.Medium, Text = string.Format("{0}:", salePaymentType.PaymentType) });
                SalePaymentTypeUniformGrid.Children.Add(new TextBlock() { FontFamily = new FontFamily("Consolas"), FontSize = 13, TextWrapping = TextWrapping.Wrap, FontWeight = FontWeights.Medium, HorizontalAlignment = HorizontalAlignment.Right, Text = string.Format("{0:f2}", salePaymentType.Amount) });
            }

            TxtRefoundChequeCount.Text = model.ReturnCount.ToString();
            TxtRefoundSales.Text = model.ShiftPaymentModels.Where(a => a.SaleType == SaleType.ReturnFromCustomer).Sum(a => a.Amount).ToString("n2");

            var returnPaymentTypes = model.ShiftPaymentModels.Where(a => a.SaleType == SaleType.ReturnFromCustomer).ToList();
            // Same check as for sales, applied to ReturnFromCustomer rows and ReturnCount.
            if (returnPaymentTypes.Count == 0 && model.ReturnCount != 0)
                throw new Exception("processing payment grouping collection is empty for the ReturnPaymentTypeUniformGrid field");
            foreach (var returnPaymentType in returnPaymentTypes)
            {
                ReturnPaymentTypeUniformGrid.Children.Add(new TextBlock() { FontFamily = new FontFamily("Consolas"), FontSize = 13, TextWrapping = TextWrapping.Wrap, FontWeight = FontWeights.Medium, Text = string.Format("{0}:", returnPaymentType.PaymentType) });
                ReturnPaymentTypeUniformGrid.Children.Add(new TextBlock() { FontFamily = new FontFamily("Consolas"), FontSize = 13, TextWrapping = TextWrapping.Wrap, FontWeight = FontWeights.Medium, HorizontalAlignment = HorizontalAlignment.Right, Text = string.Format("{0:f2}", returnPaymentType.Amount) });
            }

            // Customer payments are not grouped, so each payment gets its own row, and the same
            // payment type can appear several times.
            TxtCustomerPaymentCount.Text = model.CustomerPayments.Count.ToString();
            TxtCustomerPaymentAmount.Text = model.CustomerPayments.Sum(a => a.Amount).ToString("n2");

            foreach (CustomerPaymentModel customerPayment in model.CustomerPayments)
            {
                CustomerPaymentTypeUniformGrid.Children.Add(new TextBlock() { FontFamily = new FontFamily("Consolas"), FontSize = 13, TextWrapping = TextWrapping.Wrap, FontWeight = FontWeights.Medium, Text = string.Format("{0}:", customerPayment.PaymentType) });
                CustomerPaymentTypeUniformGrid.Children.Add(new TextBlock() { FontFamily = new FontFamily("Consolas"), FontSize = 13, TextWrapping = TextWrapping.Wrap, FontWeight = FontWeights.Medium, HorizontalAlignment = HorizontalAlignment.Right, Text = string.Format("{0:f2}", customerPayment.Amount) });
            }

            TxtSupplierPaymentCount.Text = model.SupplierPayments.Count.ToString();
            TxtSupplierPaymentAmount.Text = model.SupplierPayments.Sum(a => a.Amount).ToString("n2");

            foreach (SupplierPaymentModel supplierPayment in model.SupplierPayments)
            {
                SupplierPaymentTypeUniformGrid.Children.Add(new TextBlock() { FontFamily = new FontFamily("Consolas"), FontSize = 13, TextWrapping = TextWrapping.Wrap, FontWeight = FontWeights.Medium, Text = string.Format("{0}:", supplierPayment.PaymentType) });
                SupplierPaymentTypeUniformGrid.Children.Add(new TextBlock() { FontFamily = new FontFamily("Consolas"), FontSize = 13, TextWrapping = TextWrapping.Wrap, FontWeight = FontWeights.Medium, HorizontalAlignment = HorizontalAlignment.Right, Text = string.Format("{0:f2}", supplierPayment.Amount) });
            }

            // The count covers every operation, while the in and out totals are summed separately
            // over AmountIn and AmountOut.
            TxtMoneyOperationCount.Text = model.MoneyOperation.Count.ToString();
            TxtMoneyOperationInAmount.Text = model.MoneyOperation.Sum(a => a.AmountIn).ToString("n2");
            TxtMoneyOperationOutAmount.Text = model.MoneyOperation.Sum(a => a.AmountOut).ToString("n2");

            // An operation with both amounts non-zero appears in both grids. One with both amounts
            // zero appears in neither, but it is still counted above.
            foreach (var moneyOperationModel in model.MoneyOperation.Where(a => a.AmountIn != 0))
            {
                MoneyOperationInUniformGrid.Children.Add(new TextBlock() { FontFamily = new FontFamily("Consolas"), FontSize = 13, TextWrapping = TextWrapping.Wrap, FontWeight = FontWeights.Medium, Text = string.Format("{0}:", moneyOperationModel.PaymentType) });
                MoneyOperationInUniformGrid.Children.Add(new TextBlock() { FontFamily = new FontFamily("Consolas"), FontSize = 13, TextWrapping = TextWrapping.Wrap, FontWeight = FontWeights.Medium, HorizontalAlignment = HorizontalAlignment.Right, Text = string.Format("{0:f2}", moneyOperationModel.AmountIn) });
            }

            foreach (var moneyOperationModel in model.MoneyOperation.Where(a => a.AmountOut != 0))
            {
                MoneyOperationOutUniformGrid.Children.Add(new TextBlock() { FontFamily = new FontFamily("Consolas"), FontSize = 13, TextWrapping = TextWrapping.Wrap, FontWeight = FontWeights.Medium, Text = string.Format("{0}:", moneyOperationModel.PaymentType) });
                MoneyOperationOutUniformGrid.Children.Add(new TextBlock() { FontFamily = new FontFamily("Consolas"), FontSize = 13, TextWrapping = TextWrapping.Wrap, FontWeight = FontWeights.Medium, HorizontalAlignment = HorizontalAlignment.Right, Text = string.Format("{0:f2}", moneyOperationModel.AmountOut) });
            }


            // Sums every ShiftPaymentModels row whatever its SaleType, so retail and return rows
            // add together with their stored signs.
            TxtTotalAmount.Text = model.ShiftPaymentModels.Sum(a => a.Amount).ToString("n2");
            TxtAllReceiptCount.Text = model.AllReceiptCount.ToString();

            // Groups across sale types, so cash from sales and from returns merge into one line:
            // Cash 100 from a sale and Cash 20 from a return give one "Cash: 120.00" if both are
            // stored positive. Groups follow the order in which each type first appears. The
            // decimal? cast makes each sum nullable, and string.Format prints a null sum as an
            // empty string.
            var dgPaymentModels = model.ShiftPaymentModels.GroupBy(a => a.PaymentType).Select(a => new { PaymentType = a.Key, Amount = a.Sum(p => (decimal?)p.Amount) }).ToList();
            foreach (var payment in dgPaymentModels)
            {
                GrandTotalsUniformGrid.Children.Add(new TextBlock() { FontFamily = new FontFamily("Consolas"), FontSize = 13, TextWrapping = TextWrapping.Wrap, FontWeight = FontWeights.Medium, Text = string.Format("{0}:", payment.PaymentType) });
                GrandTotalsUniformGrid.Children.Add(new TextBlock() { FontFamily = new FontFamily("Consolas"), FontSize = 13, TextWrapping = TextWrapping.Wrap, FontWeight = FontWeights.Medium, HorizontalAlignment = HorizontalAlignment.Right, Text = string.Format("{0:f2}", payment.Amount) });
            }
        }
    }
}
