using LanvoLix.Models.Documents;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace BelriRa.Views
{
    public class MainFormViewModel : BaseViewModel
    {
        public MainFormViewModel(ISynchronizeInvoke synchronizeInvoke) : base(synchronizeInvoke)
        {
        }

        /// <summary>
        /// Open sales of this till, oldest number first.
        /// </summary>
        public List<Sale> GetNoClosedSales()
        {
            using (var context = DbContext())
            {
                return context.Sales.Where(x => x.SaleState == SaleState.Open).OrderBy(x => x.Number).ToList();
            }
        }
    }
}
