/*
 * Fills a printable shift report control from the shift totals and the organization details passed
 * in. Every text block is set once in the constructor, after InitializeComponent has created the
 * named elements.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using Strings = PAMPSLBLgyTTDNc4uTc.pNmpSKBMMaWj2IKBTh6;
namespace BelriRa.Views.VirtualPOS
{
    /// <summary>
    /// Логика взаимодействия для OFDZReportPrintView.xaml
    /// </summary>
    public partial class OFDZReportPrintView : UserControl
    {
        public OFDZReportPrintView(BelriRa.MELDEVIOFiscalization.VirtualPOSShiftInfo model, string Organization,string AddressHouse,string AppSerialNumber,string TaxNumberINN)
        {
            InitializeComponent();
            #region "Fill Form"            
            TxtFirmName.Text = Organization;
            // The title depends on the close time: a null or empty CloseTimeString picks one
            // title, and any other value picks the other.
            TxtReportName.Text = string.IsNullOrEmpty(model.CloseTimeString) ? Strings.GjBT6aGO3jj(56916) : Strings.GjBT6aGO3jj(56890);
            TxtAddress.Text = AddressHouse;
            TxtFMNumber.Text = model.TerminalID;
            TxtPOSNumber.Text = AppSerialNumber;
            TxtINN.Text = TaxNumberINN;
            // The printed time is the local time when the control is built, not a time taken from
            // the shift.
            TxtDateTime.Text = DateTime.Now.ToString(Strings.GjBT6aGO3jj(56942));
            TxtSaleChequeCount.Text = model.TotalSaleCount.ToString();
            TxtZReportNumber.Text = model.Number.ToString();
            TxtZReportOpen.Text = model.OpenTimeString;
            TxtZReportClose.Text = model.CloseTimeString;
            TxtSaleChequeCount.Text = model.TotalSaleCount.ToString();
            // Money values are divided by 100 and then formatted with one shared format string;
            // for example, card 150000 plus cash 50000 gives 200000 / 100 = 2000.
            TxtTotalSales.Text = ((model.TotalSaleCard + model.TotalSaleCash) / 100L).ToString(Strings.GjBT6aGO3jj(56984));
            TxtTotalCash.Text = ((model.TotalSaleCash) / 100L).ToString(Strings.GjBT6aGO3jj(56984));
            TxtTotalCard.Text = ((model.TotalSaleCard) / 100L).ToString(Strings.GjBT6aGO3jj(56984));
            TxtTotalSalesVAT.Text = ((model.TotalSaleVAT) / 100L).ToString(Strings.GjBT6aGO3jj(56984));
            // The refund count is shown unchanged, while the refund amounts below use the same sum
            // and divide-by-100 rule as the sales.
            TxtRefoundChequeCount.Text = (model.TotalRefundCount).ToString();
            TxtRefoundSales.Text = ((model.TotalRefundCard + model.TotalRefundCash) / 100L).ToString(Strings.GjBT6aGO3jj(56984));
            TxtRefoundCash.Text = ((model.TotalRefundCash) / 100L).ToString(Strings.GjBT6aGO3jj(56984));
            TxtRefoundCard.Text = ((model.TotalRefundCard) / 100L).ToString(Strings.GjBT6aGO3jj(56984));
            TxtRefoundSalesVAT.Text = ((model.TotalRefundVAT) / 100L).ToString(Strings.GjBT6aGO3jj(56984));

            #endregion

        }
    }
}
