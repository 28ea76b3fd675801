using LanvoLix;
using System;
using System.Linq;

namespace BelriRa.Services
{
    /// <summary>
    /// The label history is the scanned labels of the sale lines (SaleItemProductLabels). Changes
    /// are saved by the caller.
    /// </summary>
    internal class ProductLabelHistoryService
    {
        /// <summary>
        /// Drops the labels of every line of the sale.
        /// </summary>
        public void Delete(QuameniaKassaContext db, Guid saleId)
        {
            var lineIds = db.SaleItems.Where(x => x.SaleId == saleId).Select(x => x.Id);
            db.SaleItemProductLabels.RemoveRange(db.SaleItemProductLabels.Where(x => lineIds.Contains(x.SaleLineItemId)));
        }

        /// <summary>
        /// Releases the labels sold on one line, so the codes can be sold again.
        /// </summary>
        public void MoveSoldToSell(QuameniaKassaContext db, Guid saleLineItemId)
        {
            db.SaleItemProductLabels.RemoveRange(db.SaleItemProductLabels.Where(x => x.SaleLineItemId == saleLineItemId));
        }
    }
}
