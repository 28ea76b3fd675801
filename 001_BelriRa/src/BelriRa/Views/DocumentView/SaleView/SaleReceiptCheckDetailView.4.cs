using System;

namespace BelriRa.Views.DocumentView.SaleView {
    public partial class SaleReceiptCheckDetailView : BaseForm {
        private void OnItemBatchSelected(Guid skladItemBatchId) => AddItemBatchToSale(skladItemBatchId);
        /// <summary>
        /// Handles a refund pick by adding the batch with its quantity and code to the sale.
        /// </summary>
        private void saleRefund_ItemBatchSelected(Guid itemBatchId, decimal quantity, string code) {

            var saleItemId = _bviewModel.AddItem(itemBatchId, quantity, code);
            // The new line is made active using the id that AddItem returned, so adding must
            // happen before activating.
            _bviewModel.SetChecked(saleItemId, true);
        }
    }
}
