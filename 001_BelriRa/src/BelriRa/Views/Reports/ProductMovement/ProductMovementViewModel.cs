/*
 * Builds the product movement report. The constructor sets a default date window, and LoadItems
 * reads rest rows through BatchRestService, narrows them by the filter, sorts them by product name
 * and notifies the view. LoadBatchOperations needs CurrentItem to be set first; it then fills
 * AllBatchOperations for that row's batch. Each load opens its own database context and disposes
 * of it when done.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using LanvoLix;
using BelriRa.Views.RestView;

namespace BelriRa.Views.Reports.ProductMovement
{
    /// <summary>
    /// Модель представления для отчета "Движение товара"
    /// </summary>
    public class ProductMovementViewModel : BaseViewModel
    {
        public ProductMovementViewModel(ISynchronizeInvoke synchronizeInvoke) : base(synchronizeInvoke) {
            this.Items = new List<RestModel>();
            this.Filter = new ProductMovementFilter();
            // The window starts at midnight one year before today.
            this.Filter.DateFrom = DateTime.Today.AddYears(-1);
            // Today's midnight plus one day minus one millisecond gives the last instant of today
            // (23:59:59.999), so rows ending any time today still pass.
            this.Filter.DateTill = DateTime.Today.AddDays(1).AddMilliseconds(-1);
        }

        /// <summary>
        /// Список строк остатков товаров
        /// </summary>
        public List<RestModel> Items { get; set; }

        /// <summary>
        /// Фильтр
        /// </summary>
        public ProductMovementFilter Filter { get; set; }

        /// <summary>
        /// Загрузка данных
        /// </summary>
        public void LoadItems() {
            // The context lives only for this method, so the query must be executed inside the
            // using block.
            using (var db = DbContext()) {
                var service = new BatchRestService(db);
                // A row passes if it started on or after DateFrom and either ended by DateTill or
                // has no end yet; a row with no end is kept whatever its start after DateFrom.
                var query = service.Rest.Where(r =>
                    (r.StartTime >= Filter.DateFrom && r.EndTime <= Filter.DateTill)
                    || (r.StartTime >= Filter.DateFrom && r.EndTime == null));

                // A null DocumentDate leaves this condition off; a set value must equal the row's
                // date exactly, time of day included.
                if (Filter.DocumentDate != null) {
                    query = query.Where(r => r.DocumentDate == Filter.DocumentDate.Value);
                }

                // Null or empty text skips the filter; otherwise the row value must contain the
                // text.
                if (!string.IsNullOrEmpty(Filter.FactoryName)) {
                    query = query.Where(r => r.FactoryName.Contains(Filter.FactoryName));
                }

                if (!string.IsNullOrEmpty(Filter.ProductName)) {
                    query = query.Where(r => r.ProductName.Contains(Filter.ProductName));
                }

                if (!string.IsNullOrEmpty(Filter.SupplierName)) {
                    query = query.Where(r => r.SupplierName.Contains(Filter.SupplierName));
                }

                // ToList runs the query while the context is still open and replaces the Items
                // list rather than changing it in place.
                Items = query.OrderBy(r => r.ProductName).ToList();

                RaisePropertyChanged("Items");

            }
        }

        /// <summary>
        /// Операции текущей партии: newest first, with the cashier and receipt number of sales and
        /// returns.
        /// </summary>
        public void LoadBatchOperations() {
            // Without a current row nothing is loaded, and AllBatchOperations keeps its previous
            // value.
            if (CurrentItem == null) return;
            using (var db = DbContext()) {
                // The left join keeps operations that have no matching sale; for those, CreatedBy
                // and Number come back null, and the int? cast lets Number hold that null.
                var rows = (from o in db.BatchOperations
                            where o.BatchId == CurrentItem.BatchId
                            join s in db.Sales on o.DocId equals s.Id into sales
                            from s in sales.DefaultIfEmpty()
                            orderby o.TimeStamp descending
                            select new { o, s.CreatedBy, Number = (int?)s.Number }).ToList();
                // The mapping runs in memory after the query; every row gets the current item's
                // PieceCount, and Info holds the receipt number as text or null.
                AllBatchOperations = rows.Select(r => new BatchOperationModel {
                    Id = r.o.Id, BatchId = r.o.BatchId, DocType = r.o.DocType, DocId = r.o.DocId, Quantity = r.o.Quantity, IsActivated = r.o.IsActivated,
                    TimeStamp = r.o.TimeStamp, IsSynced = r.o.IsSynced, Document = r.o.Document, PieceCount = CurrentItem.PieceCount,
                    CreatedBy = r.CreatedBy, Info = r.Number?.ToString(),
                }).ToList();
            }
            // The view is notified once, after the context has been disposed.
            RaisePropertyChanged(nameof(AllBatchOperations));
        }

        /// <summary>
        /// Список всех партий
        /// </summary>
        public List<RestModel> AllBatches { get; set; }

        /// <summary>
        /// Список всех операций
        /// </summary>
        public List<BatchOperationModel> AllBatchOperations { get; set; }

        /// <summary>
        /// Текущая строка остатков
        /// </summary>
        public RestModel CurrentItem { get; set; }
    }

    /// <summary>
    /// Фильтр для отчета "Движение товара"
    /// </summary>
    public class ProductMovementFilter
    {
        /// <summary>
        /// Наименование товара
        /// </summary>
        [DisplayName("Наименование")]
        public string ProductName { get; set; }

        /// <summary>
        /// Производитель
        /// </summary>
        [DisplayName("Производитель")]
        public string FactoryName { get; set; }

        /// <summary>
        /// Дата с
        /// </summary>
        [DisplayName("Дата с")]
        public DateTime DateFrom { get; set; }

        /// <summary>
        /// Дата по
        /// </summary>
        [DisplayName("по")]
        public DateTime DateTill { get; set; }

        /// <summary>
        /// Дата документа поступления
        /// </summary>
        [DisplayName("дата документа")]
        public DateTime? DocumentDate { get; set; }

        /// <summary>
        /// Наименование поставщика
        /// </summary>
        [DisplayName("Поставщик")]
        public string SupplierName { get; set; }
    }
}
