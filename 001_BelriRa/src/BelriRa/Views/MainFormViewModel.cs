using LanvoLix.Models.Documents;
using System;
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

        /// <summary>
        /// Unfinished sales and returns of this till with their owners and lines, for the blinking menu.
        /// </summary>
        public List<NotCompletedDocs> GetNotComplitedDocs()
        {
            using (var context = DbContext())
            {
                var sales = context.Sales.Where(x => x.SaleState == SaleState.Open).ToList();
                var items = context.SaleItems.Where(i => context.Sales.Any(x => x.Id == i.SaleId && x.SaleState == SaleState.Open)).ToList();
                return sales.Select(x => new NotCompletedDocs
                {
                    OwnerId = x.UserId ?? Guid.Empty,
                    DocNormalType = x.SaleType == SaleType.ReturnFromCustomer ? DocNormalType.SaleReturn : DocNormalType.Sale,
                    docType = x.SaleType == SaleType.ReturnFromCustomer ? LanvoLix.Models.DocType.ReturnFromCustomer : LanvoLix.Models.DocType.Sale,
                    items = items.Where(i => i.SaleId == x.Id).Cast<object>().ToList()
                }).ToList();
            }
        }

        /// <summary>
        /// A delayed receipt scanned by its number is opened again, so the reload of unfinished
        /// documents shows it.
        /// </summary>
        public void SearchCheque(int number)
        {
            using (var context = DbContext())
            {
                var sale = context.Sales.FirstOrDefault(x => x.Number == number && x.SaleState == SaleState.Delay);
                if (sale == null)
                {
                    throw new Exception("Отложенный чек не найден");
                }
                sale.SaleState = SaleState.Open;
                context.SaveChanges();
            }
        }
    }
}
