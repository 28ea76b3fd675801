using BelriRa.Views.SaleView;
using System.ComponentModel;

namespace BelriRa.Views.DocumentView.SaleView
{
    /// <summary>
    /// The receipt shown in SaleReceiptCheckDetailView.
    /// </summary>
    public class ReceiptViewModel : BaseViewModel
    {
        public ReceiptViewModel(ISynchronizeInvoke synchronizeInvoke) : base(synchronizeInvoke)
        {
        }

        public SaleModel Model { get; private set; } = new SaleModel();

        internal void Reset()
        {
            Model = new SaleModel();
            RaisePropertyChanged(nameof(Model));
        }
    }
}
