using BelriRa.Views.SaleView;
using LanvoLix.Models.Documents;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace BelriRa.Views.DocumentView.SaleView
{
    /// <summary>
    /// The receipts of SaleReceiptCheckDetailView: every sale not yet closed, newest first.
    /// </summary>
    public class ReceiptViewModel : BaseViewModel
    {
        public ReceiptViewModel(ISynchronizeInvoke synchronizeInvoke) : base(synchronizeInvoke)
        {
        }

        /// <summary>
        /// Starts empty and is never null.
        /// </summary>
        public List<SaleModel> Items { get; private set; } = new List<SaleModel>();

        /// <summary>
        /// Reloads the list from the database.
        /// </summary>
        internal void Reset()
        {
            using (var db = DbContext())
            {
                // Each call replaces the list with a new one, holding every state but Close,
                // ordered by Number descending.
                Items = db.Sales.Where(x => x.SaleState != SaleState.Close).OrderByDescending(x => x.Number).Select(x => new SaleModel
                {
                    Id = x.Id,
                    Number = x.Number,
                    ShiftNumber = x.ShiftNumber,
                    Date = x.Date,
                    ReceiptState = x.SaleState,
                    UpdatedBy = x.UpdatedBy,
                    UserId = x.UserId,
                    ItemsCount = x.ItemsCount,
                    Note = x.Notes,
                    Amount = x.SaleAmount,
                    DiscountAmount = x.DiscountAmount,
                    SaleType = x.SaleType,
                    CustomerId = x.CustomerId
                }).ToList();
            }
            // The new list reaches bindings only through this notification.
            RaisePropertyChanged(nameof(Items));
        }
    }
}
