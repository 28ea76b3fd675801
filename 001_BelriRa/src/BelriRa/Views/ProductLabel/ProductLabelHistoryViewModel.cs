/*
 * Loads a history of scanned marking codes for a date range, each joined with its sale line and
 * receipt, into a list exposed for data binding. LoadItems queries a fresh database context,
 * replaces the whole list and then raises a change notification. SaleItemModelWithProductLabel
 * extends the sale item model with label, cashier and receipt fields whose DisplayName attributes
 * supply the column captions.
 */
using LanvoLix.Models.Documents;
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Net.Http;

namespace BelriRa.Views.ProductLabel
{
    public class ProductLabelHistoryViewModel : BaseViewModel
    {
        List<SaleItemModelWithProductLabel> items;
        public ProductLabelHistoryViewModel(ISynchronizeInvoke synchronizeInvoke) : base(synchronizeInvoke)
        {
            // Starting with an empty list means a view bound before LoadItems sees no rows instead
            // of null.
            items = new List<SaleItemModelWithProductLabel>();
        }

        public DateTime DateFrom { get; set; } = DateTime.Today;
        public DateTime DateTill { get; set; } = DateTime.Today;

        /// <summary>
        /// Marking codes scanned from DateFrom through the whole day of DateTill, with their sale
        /// line and receipt, newest first.
        /// </summary>
        public void LoadItems()
        {
            // The upper bound is exclusive and one day past DateTill's date, so a DateTill of the
            // 5th keeps scans up to the end of the 5th. DateFrom is compared as is, including any
            // time part.
            var till = DateTill.Date.AddDays(1);
            using (var context = DbContext())
            {
                // Inner joins drop any label whose sale line or sale is not found.
                Items = (from l in context.SaleItemProductLabels
                         where l.CreatedDate >= DateFrom && l.CreatedDate < till
                         join i in context.SaleItems on l.SaleLineItemId equals i.Id
                         join s in context.Sales on i.SaleId equals s.Id
                         orderby l.CreatedDate descending
                         select new SaleItemModelWithProductLabel
                         {
                             Id = i.Id, ProductId = i.ProductId, BatchId = i.BatchId, ProductName = i.ProductName, Quantity = i.Quantity,
                             PiecesCount = i.PieceCount, SalePrice = i.SalePrice, SoldPrice = i.SoldPrice, ProductLabel = l.ProductLabel,
                             ProductLabelQuantity = l.Quantity, ProductLabelScannedDate = l.CreatedDate, UserName = s.CreatedBy,
                             SaleNumber = s.Number, SaleState = s.SaleState, SaleDate = s.Date,
                         }).ToList();
            }
            // The Items setter raises no notification, so it is raised here after the list is
            // replaced.
            RaisePropertyChanged(nameof(Items));
        }
        public List<SaleItemModelWithProductLabel> Items
        {
            get
            {
                return items;
            }
            set
            {
                items = value;
            }
        }


    }
    /// <summary>
    /// One row per scanned label, so a sale line can appear more than once.
    /// </summary>
    public class SaleItemModelWithProductLabel : SaleView.SaleItemModel
    {
        [DisplayName("Маркировка (кол-во)")]
        public decimal ProductLabelQuantity { get; set; }
        [DisplayName("Дата и время (отсканировано)")]
        public DateTime ProductLabelScannedDate { get; set; }
        [DisplayName("Кассир")]
        public string UserName { get; set; }
        [DisplayName("Чек")]
        public int SaleNumber { get; set; }
        [DisplayName("Статус чека")]
        public SaleState SaleState { get; set; }
        [DisplayName("Дата и время (чек)")]
        public DateTime SaleDate { get; internal set; }
    }
}
