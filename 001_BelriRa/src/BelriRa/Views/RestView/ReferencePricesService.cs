/*
 * Collects, page by page, the loss-bearing reference-price items for the current branch from a
 * supply endpoint and returns them as one list. LoadControllingLosses posts one request per page
 * and reads each reply as a ControllingLossesReferencePricesResponse. The reply's Page carries
 * that page's items and a hasNextPage flag that decides whether another request follows. The
 * remaining classes are the typed shapes the reply is read into.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Threading;
using System.Threading.Tasks;

namespace BelriRa.Views.RestView
{
    public static class ReferencePricesService
    {
        public static async Task<List<ReferentPriceItem>> LoadControllingLosses(int timeOutSeconds = 30)
        {
            var items = new List<ReferentPriceItem>();
            var hasNextPage = true;
            var pageNumber = 1;

            using (var cts = new CancellationTokenSource(TimeSpan.FromSeconds(timeOutSeconds)))
            {
                // The first page is always requested, and the loop stops only when the server
                // reports no next page.
                while (hasNextPage)
                {
                    var request = new
                    {
                        pageNumber,
                        pageSize = 500,
                        branchIds = new string[] { AppStateManager.BranchId.ToString() },
                        onlyWithLoss = true
                    };

                    var response = await Managers.API.ApiManager.Instance.POSTAsync<ControllingLossesReferencePricesResponse>(
                        query: "/supply/form/previewUpdateReferentPrices",
                        content: request
                    );

                    hasNextPage = response.page.hasNextPage;
                    // Items are appended in page order, so the result keeps the server's ordering
                    // across pages.
                    items.AddRange(response.page.items);

                    pageNumber++;
                }
            }

            return items;
        }
    }
    
    public class ReferentPriceItem
    {
        public Guid supplyItemId { get; set; }
        public Guid productId { get; set; }
        public long quameniaId { get; set; }
        public string integrationId { get; set; }
        public string product { get; set; }
        public string manufacturer { get; set; }
        public DateTime? shelfLife { get; set; }
        public DateTime? incomeDate { get; set; }
        public string supplier { get; set; }
        public decimal referentWholeSalePrice { get; set; }
        public decimal newReferentRetailSalePrice { get; set; }
        public decimal quantity { get; set; }
        public decimal buyPrice { get; set; }
        public decimal buyAmount { get; set; }
        public decimal lossPerUnit { get; set; }
        public decimal lossAmount { get; set; }
    }

    public class Page
    {
        /// <summary>
        /// This holds only the current page's slice, and the summary figures sit in total.
        /// </summary>
        public List<ReferentPriceItem> items { get; set; }
        public Total total { get; set; }
        public int pageNumber { get; set; }
        public int totalPages { get; set; }
        public int totalCount { get; set; }
        public bool hasPreviousPage { get; set; }
        public bool hasNextPage { get; set; }
    }

    public class ControllingLossesReferencePricesResponse
    {
        public Page page { get; set; }
    }

    public class Total
    {
        public double buyAmount { get; set; }
        public double lossAmount { get; set; }
        public int count { get; set; }
    }
}
