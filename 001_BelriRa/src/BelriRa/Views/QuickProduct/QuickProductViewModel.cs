using BelriRa.Views.RestView;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace BelriRa.Views.QuickProduct
{
    /// <summary>
    /// Quick products in stock, by name.
    /// </summary>
    public class QuickProductViewModel : BaseViewModel
    {
        public QuickProductViewModel(ISynchronizeInvoke synchronizeInvoke) : base(synchronizeInvoke)
        {
        }

        public List<RestModel> Items { get; private set; } = new List<RestModel>();

        public void LoadItems()
        {
            using (var db = DbContext())
            {
                Items = new BatchRestService(db).Rest.Where(x => x.IsQuickProduct == true && x.Quantity > 0).OrderBy(x => x.ProductName).ToList();
            }
            RaisePropertyChanged(nameof(Items));
        }

        /// <summary>
        /// Opens the detail card of the product's first listed batch, where the quick flag is set.
        /// </summary>
        public void EditItem(Guid productId)
        {
            var item = Items.FirstOrDefault(x => x.ProductId == productId);
            if (item != null)
                new RestItemDetailView(item.BatchId).ShowDialog();
        }
    }
}
