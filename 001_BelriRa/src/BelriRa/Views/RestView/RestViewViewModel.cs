/*
 * Keeps the full stock list in memory, along with an optional filtered subset that the view reads
 * through Items. LoadRestData reads batches with a non-zero quantity, sorts them and attaches the
 * matching product-point text, then reruns any active search. FindIsUpdate compares batch
 * timestamps and either patches changed batches through UpdateBatch or reloads everything. The
 * search methods replace FindItems, and blank search text clears it so Items falls back to the
 * full list. Each change is followed by a property-changed notification.
 */
using LanvoLix;
using BelriRa.Views.DMED;
using BelriRa.Views.RestView;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;

namespace BelriRa.Views.RestView
{
    internal class RestViewViewModel : BaseViewModel
    {
        #region Local Variables

        /// <summary>
        /// Built with null; the constructor loads it, and its model supplies the search mode, the
        /// top count and the selected field names.
        /// </summary>
        private RestSearchSettingsViewModel restSearchSettings = new RestSearchSettingsViewModel(null);
        private RestSearchSettingModel _Model = new RestSearchSettingModel();
        /// <summary>
        /// Names of RestModel properties that the text search matches against; when this list is
        /// empty, HandleSearchText adds four defaults.
        /// </summary>
        private List<string> supportedFields = new List<string>();
        /// <summary>
        /// Null means no search is active; any list, even an empty one, is what Items returns
        /// instead of ItemsSoucre.
        /// </summary>
        private List<RestModel> FindItems { get; set; }
        private List<RestModel> ItemsSoucre { get; set; } = new List<RestModel>();
        /// <summary>
        /// The last text given to HandleSearchText, kept so LoadRestData can rerun that search on
        /// freshly loaded rows.
        /// </summary>
        private string _searchText;
        /// <summary>
        /// While a search is active this returns the filtered list, so GetRestByBarcode and
        /// LoadRefPrice act on search results rather than on the full stock list; UpdateBatch
        /// patches both lists.
        /// </summary>
        public List<RestModel> Items => FindItems ?? ItemsSoucre;

        private List<DrugFlatDto> _prescriptionItems { get; set; }
        public List<DrugFlatDto> PrescriptionItems { get => _prescriptionItems; set => _prescriptionItems = value; }


        public RestSearchSettingModel Model { get => _Model; set => _Model = value; }

        #endregion Local Variables

        #region Constructors

        public RestViewViewModel(ISynchronizeInvoke view) : base(view)
        {
            LoadRestSearchSettings();
        }

        #endregion Constructors

        #region Intital Load

        public void LoadRestSearchSettings()
        {
            restSearchSettings.Load();
            Model = restSearchSettings.Model;
            // Only fields marked selected become search fields; if Model is null, this list
            // becomes null.
            supportedFields = Model?.Fields.Where(e => e.IsSelected).Select(e => e.Name).ToList();
        }

        /// <summary>
        /// Reloads one batch and replaces its row in place in the displayed and full lists. If the
        /// row was absent, index stays 0, so a batch with positive quantity is inserted at the top.
        /// </summary>
        internal void UpdateBatch(Guid id)
        {
            var viewModel = this;
            var _batchId = id;
            using (var dal = DbContext())
            {
                var batchRestService = new BatchRestService(dal);
                var batch = batchRestService.GetBatchRest(_batchId);

                // The search results, when a search is active, and the full list.
                foreach (var items in new[] { viewModel.Items, ItemsSoucre }.Distinct())
                {
                    // Distinct stops the same list from being patched twice when no search is
                    // active, since Items is then ItemsSoucre itself.
                    var index = 0;
                    var val = items.FirstOrDefault(t => t.BatchId == _batchId);
                    if (val != null)
                    {
                        index = items.IndexOf(val);
                        items.Remove(val);
                    }

                    // A batch whose quantity has dropped to zero or below is only removed and is
                    // not reinserted.
                    if (batch.Quantity > decimal.Zero)
                    {
                        items.Insert(index, batch);
                    }
                }
            }
            viewModel.RaisePropertyChanged(nameof(Items));
        }

        #endregion Intital Load

        #region Product Database Load

        public void HideRests()
        {
            // Narrows ItemsSoucre itself, so hidden rows come back only on the next LoadRestData;
            // an active FindItems is left untouched.
            ItemsSoucre = ItemsSoucre.Where(e => e.ReferentPrice < e.PriceSales || e.NewReferentRetailSalePrice != null).ToList();
            RaisePropertyChanged(nameof(Items));
        }

        public void LoadRestData()
        {
            using (var dal = DbContext())
            {
                var batchRestService = new BatchRestService(dal);
                // Zero-quantity batches are dropped, then rows are sorted by product, factory and
                // start time.
                ItemsSoucre = batchRestService.Rest.Where(e => e.Quantity != decimal.Zero).ToList();
                ItemsSoucre = ItemsSoucre.OrderBy(e => e.ProductName).ThenBy(e => e.FactoryName).ThenBy(e => e.StartTime).ToList();
                // Points valid today: started on or before today, with no end or an end of today
                // or later, and not hidden.
                var productPoints = dal.ProductPoints.Where(e => e.dateFrom <= DateTime.Today && (e.dateTo >= DateTime.Today || e.dateTo == null) && e.IsHidden == false)?.ToList();

                foreach (var item in ItemsSoucre)
                {
                    // Precedence is supply item for this branch, supply item with no branch,
                    // product for this branch, then product with no branch and no supply item. For
                    // example, a row that has only a product-wide point gets it from the fourth
                    // lookup.
                    var productPoint = productPoints.FirstOrDefault(e => e.SupplyItemId == item.SupplyItemId && e.BranchId == AppStateManager.BranchId);
                    productPoint ??= productPoints.FirstOrDefault(e => e.SupplyItemId == item.SupplyItemId && e.BranchId == null);
                    productPoint ??= productPoints.FirstOrDefault(e => e.ProductId == item.ProductId && e.BranchId == AppStateManager.BranchId && e.SupplyItemId == null);
                    productPoint ??= productPoints.FirstOrDefault(e => e.ProductId == item.ProductId && e.BranchId == null && e.SupplyItemId == null);
                    if (productPoint != null)
                        item.PointDisplay = string.Format("{0}={1}", productPoint.Point, productPoint.PointType.ToDescription());
                }

            }
            // Reruns the search so FindItems holds the newly loaded objects rather than the old
            // ones.
            if (FindItems != null)
                HandleSearchText(_searchText);
            RaisePropertyChanged(nameof(Items));
        }

        #endregion Product Database Load

        #region Search Text

        internal void AddProductSearchHistory(string searchText)
        {
            using (var dal = DbContext())
            {
                // Reuses an unprocessed entry whose name contains the text and adds one to its
                // count; otherwise it stores a new entry with count one.
                var history = dal.ProductSearchHistories.FirstOrDefault(e => e.ProductName.Contains(searchText) && e.Processed == false);
                if (history != null)
                {
                    history.Count += 1;
                }
                else
                {
                    history = new LanvoLix.Models.Order.ProductSearchHistory()
                    {
                        Id = Guid.NewGuid(),
                        Count = decimal.One,
                        CreatedBy = AppStateManager.User.UserName,
                        ProductName = searchText,
                        OrderTime = DateTime.Now
                    };

                    dal.ProductSearchHistories.Add(history);
                };

                dal.SaveChanges();
            }
        }

        /// <summary>
        /// Searches the visible rows, first by product barcode, and falls back to the batch Barcode
        /// only when nothing matches. Matching is by substring, so "123" finds "41230".
        /// </summary>
        internal List<RestModel> GetRestByBarcode(string searchText)
        {
            List<RestModel> lst = new List<RestModel>();
            lst = Items.Where(e => e.ProductBarcode != null && e.ProductBarcode.Contains(searchText)).ToList();
            if (lst.Count > 0)
            {
                return lst;
            }
            else
            {
                lst = Items.Where(e => e.Barcode != null && e.Barcode.Contains(searchText)).ToList();
                return lst;
            }
        }

        public void FindIsUpdate()
        {
            // Does nothing before the first load or when auto refresh is turned off in the config.
            if (ItemsSoucre.Count == 0 || AppConfigManager.Model.AutoRefreshRest == false)
                return;

            using (var dal = DbContext())
            {

                var lastTimestamp = ItemsSoucre.Max(e => e.UpdatedTimeStamp);
                var timeStamp = dal.Batchs.Max(p => (DateTime?)p.UpdatedTimeStamp);
                // Returns when the newest timestamps match or when either side has no timestamp.
                if (lastTimestamp == timeStamp || lastTimestamp == null || timeStamp == null) return;

                // Fetching one more than ten tells "at most ten changed" from "more": eleven ids
                // trigger a full reload, while ten or fewer are patched one by one.
                var Count = 11;

                var batches = dal.Batchs.Where(e => e.UpdatedTimeStamp > lastTimestamp).Select(e => e.Id).Take(Count).ToList();

                if (batches.Count >= Count)
                {
                    LoadRestData();
                    return;
                }

                foreach (var batchId in batches)
                {
                    UpdateBatch(batchId);
                }
            }
        }

        internal void LoadRefPrice()
        {
            // Загружаем контролируемые убытки

            var result = ReferencePricesService.LoadControllingLosses(30).Result;

            // Sets or clears the value on every visible row; a row with no result for its product
            // gets null.
            foreach (var item in Items)
            {
                item.NewReferentRetailSalePrice = result.FirstOrDefault(e => e.productId == item.ProductId)?.newReferentRetailSalePrice;
            }

            RaisePropertyChanged(nameof(Items));
        }



        internal void ClearPrescriptions()
        {
            // Replaces the list instead of clearing it, so a list passed earlier to
            // UpdatePrescriptions is not modified.
            PrescriptionItems = new List<DrugFlatDto>();
            RaisePropertyChanged(nameof(PrescriptionItems));
        }

        internal void UpdatePrescriptions(List<DrugFlatDto> lst)
        {
            PrescriptionItems = lst;
            RaisePropertyChanged(nameof(PrescriptionItems));
        }

        internal void HandleSearchText(string searchText)
        {
            _searchText = searchText;
            if (string.IsNullOrWhiteSpace(searchText))
            {
                FindItems = null;
                RaisePropertyChanged(nameof(Items));
                return;
            }

            // Falls back to name, barcode, series and factory when the settings select no field.
            if (supportedFields.Count == 0)
            {
                supportedFields.Add(nameof(RestModel.ProductName));
                supportedFields.Add(nameof(RestModel.Barcode));
                supportedFields.Add(nameof(RestModel.Series));
                supportedFields.Add(nameof(RestModel.FactoryName));
            }

            var maxMistakes = CalculateMaxMistakes(searchText);
            // Always searches the full list, never the previous results, so each new text starts
            // fresh.
            FindItems = SearchHelperLevenshtein.Search(ItemsSoucre, searchText, Model.SearchMode, supportedFields, maxMistakes, Model.ShowTopCount);
            RaisePropertyChanged(nameof(Items));
        }

        internal void AddProductToQueryById(Guid productId)
        {
            // Shows every batch of one product as if it were search results; a later blank search
            // clears this.
            FindItems = ItemsSoucre.Where(e => e.ProductId == productId).ToList();
            RaisePropertyChanged(nameof(Items));
        }

        internal void SearchMarked()
        {
            // Marked and unmarked filters replace any text search and also set FindItems from the
            // full list.
            FindItems = ItemsSoucre.Where(e => e.IsLabeled).ToList();
            RaisePropertyChanged(nameof(Items));
        }

        internal void SearchNotMarked()
        {
            FindItems = ItemsSoucre.Where(e => !e.IsLabeled).ToList();
            RaisePropertyChanged(nameof(Items));
        }

        /// <summary>
        /// Allows 1 edit for up to 4 characters, 2 for 5 to 8, and 3 beyond that; "aspirin", with 7
        /// characters, allows 2.
        /// </summary>
        private int CalculateMaxMistakes(string searchText)
        {
            var v = searchText.Length;
            if (v <= 4)
                return 1;
            else if (v <= 8)
                return 2;
            else
                return 3;
        }


        
        #endregion Search Text


    }
}
