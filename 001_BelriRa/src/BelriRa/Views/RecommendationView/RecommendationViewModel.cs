/*
 * Builds the data for picking recommended products during a sale. The constructor snapshots
 * in-stock rows into Rest. LoadRecommendations lists the recommendations carried by the sale's
 * products and counts the matching stock products not yet in the sale. LoadRestByRecommendation
 * then lists the stock rows for one chosen recommendation. SaleId must be set before either load
 * method is called.
 */
using System;
using LanvoLix;
using System.Linq;
using LanvoLix.Models.Documents;
using LanvoLix.Models.Refs;
using BelriRa.Views.SaleView;
using BelriRa.Views.RestView;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.Entity;
using System.Runtime.CompilerServices;

namespace BelriRa.Views.RecommendationView
{
    public class RecommendationViewModel : BaseViewModel
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
         public RecommendationViewModel(ISynchronizeInvoke synchronizeInvoke) : base(synchronizeInvoke)
        {
            using (var db = DbContext())
            {
                BatchRestService restService = new BatchRestService(db);

                // Only rows with a positive quantity are kept. The list is loaded once here and
                // not refreshed, and LoadRecommendations counts against it.
                Rest = restService.Rest.Where(rx => rx.Quantity > 0).ToList();
            }
        }

        private List<RecommendationModel> _recommendations;

        public List<RecommendationModel> Recommendations
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _recommendations; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _recommendations = value; }
        }

        private List<RestModel> restByRecommendation;

        public List<RestModel> RestByRecommendation
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return restByRecommendation; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { restByRecommendation = value; }
        }

        private List<RestModel> _rest;

        public List<RestModel> Rest
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _rest; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _rest = value; }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void LoadRestByRecommendation(Guid recommendationId)
        {
            using (var db = DbContext())
            {
                BatchRestService restService = new BatchRestService(db);
                // This stays a deferred query, so Contains is folded into the database query below
                // rather than run in memory.
                var saleItemProductIds = db.SaleItems.Where(si => si.SaleId == this.SaleId).Select(si => si.ProductId);

                // Joins products to stock rows by product id. It keeps the rows whose product
                // carries the recommendation and is not already in the sale. It reads
                // restService.Rest directly, so no quantity filter is applied here, unlike Rest.
                RestByRecommendation = db
                    .Products
                    .Join(
                        restService.Rest,
                        p => p.Id,
                        r => r.ProductId,
                        (productMaster, rest) => new
                        {
                            productMaster,
                            rest
                        })
                    .Where(x => x.productMaster.RecommendationId == (Guid?)recommendationId
                                && saleItemProductIds.Contains(x.rest.ProductId) == false)
                    .Select(x => x.rest)
                    .OrderBy(r => r.ProductName)
                    .ToList();
            }

            // The setter raises no notification, so the change is announced after the list is
            // replaced.
            RaisePropertyChanged(nameof(RestByRecommendation));
        }

        /// <summary>
        /// The recommendations of the sale's products, each with the number of other products in
        /// stock that carry it.
        /// </summary>
        public void LoadRecommendations()
        {
            using (var db = DbContext())
            {
                // This is materialized because it is used twice: inside the next database query
                // and in the in-memory count over Rest.
                var saleProductIds = db.SaleItems.Where(si => si.SaleId == SaleId).Select(si => si.ProductId).ToList();
                var ids = db.Products.Where(p => saleProductIds.Contains(p.Id) && p.RecommendationId != null).Select(p => p.RecommendationId.Value).Distinct().ToList();
                // ToList comes before Select so the count runs in memory over Rest. Example: the
                // sale holds product A with recommendation R, and Rest holds R rows for A, C, C
                // and D. A is excluded and C is counted once, so the count is 2.
                Recommendations = db.Recommendations.Where(r => ids.Contains(r.Id)).OrderBy(r => r.Name).ToList().Select(r => new RecommendationModel
                {
                    RecomendationId = r.Id,
                    RecomendationName = r.Name,
                    RecomendationCount = Rest.Where(x => x.RecommendationId == r.Id && !saleProductIds.Contains(x.ProductId)).Select(x => x.ProductId).Distinct().Count(),
                }).ToList();
            }
            RaisePropertyChanged(nameof(Recommendations));
        }

        /// <summary>
        /// The setter neither notifies nor reloads, so callers must run the load methods after
        /// changing it.
        /// </summary>
        private Guid _saleId;

        public Guid SaleId
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => _saleId;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => _saleId = value;
        }
    }
}
