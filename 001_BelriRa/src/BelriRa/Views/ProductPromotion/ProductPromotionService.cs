using LanvoLix;
using LanvoLix.Models;
using LanvoLix.Models.Promo;
using BelriRa.Views.RestView;
using System;
using System.ComponentModel;
using System.Linq;


namespace BelriRa.Views.ProductPromotion
{
    /// <summary>
    /// Keeps the context passed in and never disposes it; the caller owns its lifetime.
    /// </summary>
    public class ProductPromotionService
    {
        private QuameniaKassaContext _Context;
        public ProductPromotionService(QuameniaKassaContext context)
        {
            _Context = context;
        }

        /// <summary>
        /// The promotion in force today for the batch, matched as the stock list matches it:
        /// supply item at this branch, supply item at any branch, product at this branch, then
        /// product at any branch. Null when none applies.
        /// </summary>
        public ProductMarketingModel GetInfoByBatch(Guid batchId)
        {
            var batch = new BatchRestService(_Context).GetBatchRest(batchId);
            if (batch == null)
                return null;
            var points = _Context.ProductPoints.Where(e => e.dateFrom <= DateTime.Today && (e.dateTo >= DateTime.Today || e.dateTo == null) && e.IsHidden == false
                && (e.SupplyItemId == batch.SupplyItemId || (e.ProductId == batch.ProductId && e.SupplyItemId == null))).ToList();
            var point = points.FirstOrDefault(e => e.SupplyItemId == batch.SupplyItemId && e.BranchId == AppStateManager.BranchId)
                ?? points.FirstOrDefault(e => e.SupplyItemId == batch.SupplyItemId && e.BranchId == null)
                ?? points.FirstOrDefault(e => e.SupplyItemId == null && e.BranchId == AppStateManager.BranchId)
                ?? points.FirstOrDefault(e => e.SupplyItemId == null && e.BranchId == null);
            if (point == null)
                return null;
            return new ProductMarketingModel
            {
                Id = point.Id,
                IsHidden = point.IsHidden,
                ProductId = point.ProductId,
                BranchId = point.BranchId,
                SupplyItemId = point.SupplyItemId,
                dateFrom = point.dateFrom,
                dateTo = point.dateTo,
                Point = point.Point,
                PointType = point.PointType,
                ShelfLife = batch.ShelfLife,
                ProductBatchCode = batch.Series,
                FactoryName = batch.FactoryName,
                ProductName = batch.ProductName
            };
        }
        

    }
    /// <summary>
    /// One promotion row: points granted per sale of a product, optionally narrowed to a branch, a
    /// supply item or a batch.
    /// </summary>
    public class ProductMarketingModel
    {
        public Guid Id { get; set; }
        /// <summary>
        /// Блокировка маркетинга
        /// </summary>
        public bool IsHidden { get; set; }
        /// <summary>
        /// Null product, branch or supply item ids are allowed; nothing here checks that one of
        /// them is set.
        /// </summary>
        public Guid? ProductId { get; set; }
        public Guid? BranchId { get; set; }
        public Guid? SupplyItemId { get; set; }
        /// <summary>
        /// Дата начала акции
        /// </summary>
        [DisplayName("Дата с")]
        public DateTime? dateFrom { get; set; }
        /// <summary>
        /// Дата окончании акции
        /// </summary>
        [DisplayName("по")]
        public DateTime? dateTo { get; set; }
 
        /// <summary>
        /// Количество баллов, кот будет начислен при чеке продажи
        /// </summary>
        [DisplayName("Балл")]
        public decimal? Point { get; set; }
        /// <summary>
        /// Non-nullable enum, so an unset row defaults to the enum's zero member.
        /// </summary>
        [DisplayName("Тип")]
        public PointType PointType { get; set; }
        /// <summary>
        /// при чеке продажи
        /// срок годности у препарата
        /// </summary>
        [DisplayName("Срок годности")]
        public DateTime? ShelfLife { get; set; }
        [DisplayName("Номер партии")]
        public string ProductBatchCode { get; set; }
        [DisplayName("Производитель")]
        public string FactoryName { get; set; }
        [DisplayName("Наименование")]
        public string ProductName { get; set; }

    }

    
}
