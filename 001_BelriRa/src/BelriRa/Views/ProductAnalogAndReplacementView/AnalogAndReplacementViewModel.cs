/*
 * Fills a list of in-stock rest rows for products related to one chosen product, with each row
 * tagged by a text label naming its group. Rows come from the product's analog links, its
 * replacement links and other products whose ATC code shares a prefix with its own. The categories
 * and view sources in the analog settings decide which of these groups are added. Load clears the
 * list and raises a change notice, queries one database context, then raises the notice again once
 * the list is filled.
 */
using LanvoLix;
using LanvoLix.Models.Refs;
using BelriRa.Managers.Settings.Models;
using BelriRa.Views.RestView;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.Entity;
using System.Linq;

namespace BelriRa.Views.ProductAnalogAndReplacementView
{
    public class AnalogAndReplacementViewModel : BaseViewModel
    {
        /// <summary>
        /// Rest rows shown in the view; Load rebuilds it for each new product.
        /// </summary>
        private List<RestModel> _Items;
        /// <summary>
        /// Id of the product last passed to Load; starting at Guid.Empty means a first call with
        /// Guid.Empty loads nothing.
        /// </summary>
        private Guid _productId;
        private string _atc4Mask;

        public AnalogAndReplacementViewModel(ISynchronizeInvoke synchronizeInvoke) : base(synchronizeInvoke)
        {
            _Items = new List<RestModel>();
            _productId = Guid.Empty;
            _atc4Mask = string.Empty;
        }

        public List<RestModel> Items
        {
            get => _Items;
            // The setter raises no change notice, so Load raises one itself after it replaces the
            // list.
            set
            {
                _Items = value;
            }
        }

        public void Load(Guid productId, AnalogSettingModel analogSetting)
        {
            // A repeat call for the same product returns at once and keeps the old rows, even when
            // analogSetting differs.
            if (productId != _productId)
            {
                _productId = productId;
            }
            else
            {
                return;
            }

            // The list is emptied and announced before any query runs, so the view shows no stale
            // rows while data loads.
            Items.Clear();
            RaisePropertyChanged(nameof(Items));

            using (var db = DbContext())
            {
                var batchRestService = new BatchRestService(db);
                // Linked analogs are added only when some setting has the Analog category and a
                // MyVariant or default view source.
                if (analogSetting.Items.Any(x => x.Category == AnalogCategory.Analog && (x.ViewSource == AnalogViewSource.MyVariant || x.ViewSource == default)))
                {
                    // Each analog link's slave product is matched to its rest rows, keeping rows
                    // with stock above zero for links that are not hidden, then sorted by shelf
                    // life, longest first.
                    var myAnalogs = db.ProductAnalogs.Join(
                        batchRestService.Rest,
                        pan => pan.SlaveId,
                        rest => rest.ProductId,
                        (pan, rest) => new
                        {
                            pan,
                            rest

                        }).Where(x => x.pan.MasterId == _productId && x.rest.Quantity > 0 && x.pan.isHidden != true).Select(x => x.rest).ToList().OrderByDescending(a => a.ShelfLife).ToList();
                    myAnalogs.ForEach(a => a.ProductType = "Аналоги Моего Варианта");
                    Items.AddRange(myAnalogs);
                }

                if (analogSetting.Items.Any(x => x.Category == AnalogCategory.Zamena && (x.ViewSource == AnalogViewSource.MyVariant || x.ViewSource == default)))
                {
                    // Same as the analog query, but over replacement links and with the
                    // replacement label.
                    var myReplacements = db.ProductReplacements.Join(
                        batchRestService.Rest,
                        replace => replace.SlaveId,
                        rest => rest.ProductId,
                        (replace, rest) => new
                        {
                            replace,
                            rest

                        }).Where(x => x.replace.MasterId == _productId && x.rest.Quantity > 0 && x.replace.isHidden != true).Select(x => x.rest).ToList().OrderByDescending(a => a.ShelfLife).ToList();
                    myReplacements.ForEach(a => a.ProductType = "Заменители Моего Варианта");
                    Items.AddRange(myReplacements);
                }

                var currentProduct = (from p in
                       db.Products
                             join
                             a in
                             db.ProductAtcCodes
                             on p.AtcId equals (Guid?)a.Id
                         where p.Id == _productId
                         select new
                         {
                             ProductId = p.Id,
                             Atc = a.Code
                         }).FirstOrDefault();
                
                // A product with no ATC code, or one shorter than four characters, gets only the
                // linked rows, and these early returns skip the final sort.
                if (string.IsNullOrEmpty(currentProduct?.Atc))
                {
                    RaisePropertyChanged(nameof(Items));
                    return;
                }
                var currentAtc = currentProduct.Atc.Trim();
                if (currentAtc.Length < 4)
                {
                    RaisePropertyChanged(nameof(Items));
                    return;
                }

                if (analogSetting.Items.Any(x => x.ViewSource == AnalogViewSource.Quamenia || x.ViewSource == AnalogViewSource.All))
                {
                    var atc = currentAtc.Substring(0, 4);

                    // For a code like "N02BE01", atc is "N02B", atc_5 is "N02BE" and atc_7 is
                    // "N02BE01"; a six-character code leaves atc_7 empty, since it needs more than
                    // six characters.
                    var atc_5 = currentAtc.Length > 4 ? currentAtc.Substring(0, 5) : "";
                    var atc_7 = currentAtc.Length > 6 ? currentAtc.Substring(0, 7) : "";

                    // Ids are taken before the loop, so only products already added from links are
                    // skipped.
                    var shownIds = Items.Select(i => i.ProductId).ToList();
                    var analogs = batchRestService.Rest
                        .Where(x => x.Atc.Length > 3 && x.Quantity > 0 && x.ProductId != currentProduct.ProductId)
                        .Where(x => x.Atc.StartsWith(atc)).OrderByDescending(x => x.ShelfLife).ToList();

                    if (analogs.Count == 0)
                    {
                        RaisePropertyChanged(nameof(Items));
                        return;
                    }

                    foreach (var item in analogs)
                    {
                        if (shownIds.Contains(item.ProductId))
                        {
                            continue;
                        }
                        // A row sharing all seven characters gets the analog label, one sharing
                        // only five gets the replacement label, and one sharing only four gets the
                        // ATC label; a row whose group setting is absent is dropped and does not
                        // fall through to the ATC label.
                        if (atc_7 != "" && item.Atc.Length > 6 && item.Atc.Substring(0, 7) == atc_7)
                        {
                            if (analogSetting.Items.Any(x => (x.ViewSource == AnalogViewSource.Quamenia || x.ViewSource == default) && x.Category == AnalogCategory.Analog))
                            {
                                item.ProductType = "Аналоги Моего Варианта";
                                Items.Add(item);
                            }
                        }
                        else if (atc_5 != "" && item.Atc.Length > 4 && item.Atc.Substring(0, 5) == atc_5)
                        {
                            if (analogSetting.Items.Any(x => (x.ViewSource == AnalogViewSource.Quamenia || x.ViewSource == default) && x.Category == AnalogCategory.Zamena))
                            {
                                item.ProductType = "Заменители Моего Варианта";
                                Items.Add(item);
                            }
                        }
                        else if (analogSetting.Items.Any(x => x.ViewSource == AnalogViewSource.Quamenia || x.ViewSource == AnalogViewSource.All))
                        {
                            item.ProductType = "Аналоги по АТС-код";
                            Items.Add(item);
                        }
                    }
                }
            }
            // The final order runs by shelf life from shortest to longest, across all groups
            // together.
            Items = Items.OrderBy(a => a.ShelfLife).ToList();
            RaisePropertyChanged(nameof(Items));
        }
    }
}
