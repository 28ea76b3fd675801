/*
 * Loads a batch's rest record and its promotion info for a detail view, then writes the user's
 * edits to per-product barcode, storage location, quick-product, MXIK and assortment-exception
 * rows. Load must run before Save, because Save reads ProductId and the edited values from Model.
 * Each method opens its own context through DbContext and disposes it on exit. Save handles the
 * five tables in turn with one pattern: look up the row by ProductId, insert it when absent and a
 * value is given, update it when the stored value differs. Most of these writes also set IsSynced
 * to false.
 */
using LanvoLix.Models.Refs;
using BelriRa.Services;
using BelriRa.Views.ProductPromotion;
using System;
using System.ComponentModel;
using System.Data.Entity;
using System.Linq;

namespace BelriRa.Views.RestView
{
    public class RestItemDetailViewModel : BaseViewModel
    {
        public RestItemDetailViewModel(ISynchronizeInvoke synchronizeInvoke) : base(synchronizeInvoke)
        {

        }

        private RestModel _Model;
        /// <summary>
        /// The setter raises no change notification, so code that assigns Model must call
        /// RaisePropertyChanged itself, as Load does.
        /// </summary>
        public RestModel Model
        {
            get
            {
                return _Model;
            }
            set
            {
                _Model = value;
            }
        }

        private ProductMarketingModel _ProductPromotionModel;
        /// <summary>
        /// Like Model, assigning this property does not notify on its own.
        /// </summary>
        public ProductMarketingModel ProductPromotionModel
        {
            get
            {
                return _ProductPromotionModel;
            }
            set
            {
                _ProductPromotionModel = value;
            }
        }
        public void Load(Guid batchId)
        {
            // Both services below share this one context, which is disposed when Load returns.
            using (var renriRenContext = DbContext())
            {
                var batchRestService = new BatchRestService(renriRenContext);
                Model = batchRestService.GetBatchRest(batchId);
                // Notifying right after the first assignment lets a bound view show the rest data
                // even if the promotion lookup below throws.
                RaisePropertyChanged("Model");

                var productPromotionService = new ProductPromotionService(renriRenContext);
                ProductPromotionModel = productPromotionService.GetInfoByBatch(batchId);
                RaisePropertyChanged("ProductPromotionModel");
            }
        }

        /// <summary>
        /// Requires Model to be set by Load. Each block calls SaveChanges separately, so if a later
        /// block fails, the earlier blocks' changes are already stored.
        /// </summary>
        public void Save()
        {
            using (var renriRenContext = DbContext())
            {
                // Only the first barcode row for the product is read, and it alone decides between
                // insert and update.
                var productBarcode = renriRenContext.ProductBarcodes
                    .FirstOrDefault(x => x.ProductId == Model.ProductId);

                // With no row and a null or empty barcode nothing is written, so a barcode that
                // was never stored stays absent.
                if (productBarcode == null && !string.IsNullOrEmpty(Model.ProductBarcode))
                {
                    productBarcode = new ProductBarcode();
                    productBarcode.ProductId = Model.ProductId;
                    productBarcode.CreatedBy = AppStateManager.User.Name;
                    productBarcode.Barcode = Model.ProductBarcode;
                    productBarcode.IsSynced = false;

                    renriRenContext.ProductBarcodes.Add(productBarcode);
                    renriRenContext.SaveChanges();
                }
                else if (productBarcode != null && productBarcode.Barcode != Model.ProductBarcode)
                {
                    productBarcode.CreatedBy = AppStateManager.User.Name;
                    // An empty barcode is stored as "-" rather than as an empty string; e.g.
                    // clearing "ABC123" stores "-".
                    productBarcode.Barcode = Model.ProductBarcode == string.Empty ? "-" : Model.ProductBarcode;
                    productBarcode.IsSynced = false;
                    renriRenContext.SaveChanges();
                }


                var productLocation = renriRenContext.ProductLocations
                    .FirstOrDefault(x => x.ProductId == Model.ProductId);

                // The location block follows the barcode rules: insert only a non-empty value, and
                // update on any difference.
                if (productLocation == null && !string.IsNullOrEmpty(Model.StorageLocation))
                {
                    productLocation = new ProductLocation();
                    productLocation.ProductId = Model.ProductId;
                    productLocation.CreatedBy = AppStateManager.User.Name;
                    productLocation.StorageLocation = Model.StorageLocation == string.Empty ? "-" : Model.StorageLocation;
                    productLocation.IsSynced = false;

                    renriRenContext.ProductLocations.Add(productLocation);
                    renriRenContext.SaveChanges();
                }
                else if (productLocation != null && (Model.StorageLocation != productLocation.StorageLocation))
                {
                    productLocation.CreatedBy = AppStateManager.User.Name;
                    productLocation.StorageLocation = Model.StorageLocation == string.Empty ? "-" : Model.StorageLocation;
                    productLocation.IsSynced = false;
                    renriRenContext.SaveChanges();
                }

                var productQuick = renriRenContext.ProductQuick
                                                    .FirstOrDefault(x => x.ProductId == Model.ProductId);

                // A missing row is created only when the flag is true; when the flag is null or
                // false and no row exists, nothing is written.
                if (productQuick == null)
                {
                    if(Model.IsQuickProduct == true)
                    {
                        productQuick = new ProductQuick();
                        productQuick.IsQuick = Model.IsQuickProduct ?? false;
                        productQuick.ProductId = Model.ProductId;
                        productQuick.IsSynced = false;

                        renriRenContext.ProductQuick.Add(productQuick);
                        renriRenContext.SaveChanges();
                    }
                }
                else
                {
                    // A null IsQuickProduct compares as false, so null against a stored false
                    // writes nothing, while null against a stored true sets IsQuick to false.
                    if(productQuick.IsQuick != (Model.IsQuickProduct ?? false))
                    {
                        productQuick.IsQuick = Model.IsQuickProduct ?? false;
                        productQuick.IsSynced = false;
                        renriRenContext.SaveChanges();
                    }
                }

                var productMXIK = renriRenContext.ProductMXIKs
                        .FirstOrDefault(x => x.ProductId == Model.ProductId);

                // MXIK is inserted only when non-empty, but an existing row is updated on any
                // difference, including to an empty or null value.
                if (productMXIK == null && !string.IsNullOrEmpty(Model.ProductMXIKLocal))
                {
                    productMXIK = new ProductMXIK();
                    productMXIK.ProductId = Model.ProductId;
                    productMXIK.MXIK = Model.ProductMXIKLocal;
                    productMXIK.IsSynced = false;

                    renriRenContext.ProductMXIKs.Add(productMXIK);
                    renriRenContext.SaveChanges();
                }
                else if (productMXIK != null && productMXIK.MXIK != Model.ProductMXIKLocal)
                {
                    productMXIK.MXIK = Model.ProductMXIKLocal = Model.ProductMXIKLocal;
                    productMXIK.IsSynced = false;
                    renriRenContext.SaveChanges();
                }

                var assortmentException = renriRenContext.AssortmentExceptions
                    .FirstOrDefault(x => x.ProductId == Model.ProductId);

                // A new exception row is created only when the flag is set, and it starts with
                // IsHidden false.
                if (assortmentException == null && Model.IsAssortmentExceptions)
                {
                    assortmentException = new AssortmentException();
                    assortmentException.ProductId = Model.ProductId;
                    assortmentException.ModifiedBy = AppStateManager.User.Name;
                    assortmentException.BranchId = AppStateManager.BranchId;
                    assortmentException.IsHidden = false;

                    renriRenContext.AssortmentExceptions.Add(assortmentException);
                    renriRenContext.SaveChanges();
                }
                else if (assortmentException != null && assortmentException.IsHidden == Model.IsAssortmentExceptions)
                {
                    assortmentException.ModifiedBy = AppStateManager.User.Name;
                    assortmentException.IsHidden = !Model.IsAssortmentExceptions;
                    assortmentException.IsSynced = false;

                    renriRenContext.SaveChanges();
                }
            }
        }
    }
}
