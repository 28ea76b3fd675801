/*
 * Loads one batch's stock details into an AddToSaleModel for the view. The model is created in the
 * constructor, so Load can fill it in place. Load opens a database context, gets the batch rest
 * from BatchRestService, copies each of its fields onto Model, and disposes the context. Only
 * after that does it announce that Model changed.
 */
using System;
using System.ComponentModel;
using LanvoLix;

namespace BelriRa.Views.RestView
{

    internal class RestViewModel : BelriRa.Views.BaseViewModel
    {
        private BelriRa.Views.RestView.AddToSaleModel model;

        public RestViewModel(ISynchronizeInvoke synchronizingObject): base(synchronizingObject)
        {
          // Creating the model here means Model is never null when Load writes into it.
          Model = new BelriRa.Views.RestView.AddToSaleModel();
        }

        public BelriRa.Views.RestView.AddToSaleModel Model
        {
            get { return model; }
            set { model = value; }
        }

        public void Load(Guid BatchId)
        {
            using (var db = DbContext())
            {
                var service = new BelriRa.BatchRestService(db);
                var rest = service.GetBatchRest(BatchId);
                
                Model.ProductName = rest.ProductName;
                Model.Barcode = rest.Barcode;
                Model.ProductMXIK = rest.ProductMXIK;
                Model.Series = rest.Series;
                Model.ShelfLife = rest.ShelfLife;
                Model.FactoryName = rest.FactoryName;
                // The batch's stock quantity becomes Rest. Load leaves Quantity, PieceQuantity and
                // SalesQuantity with whatever values they already had.
                Model.Rest = rest.Quantity;
                Model.PriceSales = rest.PriceSales;
                Model.BatchId = rest.BatchId;
                Model.VAT = rest.VAT;
                Model.PieceCount = rest.PieceCount;
                Model.isNarcotic = rest.isNarcotic;
                Model.IsByPrescription = rest.IsByPrescription;
                Model.IsSaleByPieceDenied = rest.IsSaleByPieceDenied;
                Model.MinSalePieceQuantity = rest.MinSalePieceQuantity;
                Model.IsLebeled = rest.IsLabeled;
                Model.ProductId = rest.ProductId;
            }

            // Raised once, after the context is disposed and every field is copied, so bindings
            // refresh against complete data. The Model instance itself does not change.
            RaisePropertyChanged(nameof(Model));
        }
    }
}
