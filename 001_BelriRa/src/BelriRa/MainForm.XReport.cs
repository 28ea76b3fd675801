using BelriRa.Printing;
using BelriRa.Views.ShiftView;

namespace BelriRa
{
    public partial class MainForm
    {
        /// <summary>
        /// X-report: the current shift's totals so far, printed without closing it.
        /// </summary>
        private void XReport()
        {
            var viewModel = new ShiftDetailViewModel(this);
            viewModel.LoadModel(null);
            ReceiptPrinter.PrintShiftReport(viewModel.Model);
        }
    }
}
