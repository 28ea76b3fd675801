using BelriRa.Views.RestView;
using BelriRa.Views.SaleView;
using System;
using System.Collections.Generic;

namespace BelriRa
{
    /// <summary>
    /// Static hub with process-wide events: a subscriber stays referenced until it unsubscribes, so
    /// a closed form that never removes its handler keeps receiving calls and stays alive.
    /// </summary>
    public static class PubSub
    {
        internal delegate void ChangeProductsHandler();
        internal delegate void ChooseProductsHandler();
        internal delegate void RestModelHandler(RestModel model);
        internal delegate void ChangePriceHandler(RestModel model, string productLabel);
        internal delegate void BatchChangedHandler(Guid batchId);
        internal delegate void ChangeSetProductsHandler(Guid productId);
        internal delegate void LoadNotEndDocumentsHandler();
        internal delegate void GetTransitRestsHandler();
        internal delegate void StartGetTransitsHandler(bool refreshRest);
        internal delegate void StartSuccessSyncHandler();
        internal delegate void LoadSaleItemsHandler(List<SaleItemModel> items);
        internal delegate void LoadBarcodeHandler(string text);
        internal static event ChangeProductsHandler onChangeProducts;

        internal static event ChooseProductsHandler OnChooseProducts;
        internal static event RestModelHandler onChangeQuantity;
        internal static event RestModelHandler onAddProduct;

        internal static event ChangePriceHandler OnChangePrice;

        internal static event BatchChangedHandler OnBatchChanged;
        internal static event ChangeSetProductsHandler OnOnChangeSetProducts;
        internal static event LoadNotEndDocumentsHandler OnViewLoadNotEndDocuments;
        internal static event GetTransitRestsHandler OnGetTransitRests;
        internal static event StartGetTransitsHandler OnStartGetTransits;
        internal static event StartSuccessSyncHandler OnStartSuccessSync;

        internal static event LoadSaleItemsHandler OnViewLoadSaleItems;

        internal static event LoadBarcodeHandler OnViewLoadBarcode;
        /// <summary>
        /// Each Invoke helper uses ?.Invoke, so raising an event with no subscribers does nothing;
        /// handlers run synchronously on the caller's thread, in subscription order, and an
        /// exception in one stops the rest.
        /// </summary>
        internal static void InvokeOnStartSuccessSync() => OnStartSuccessSync?.Invoke();
        internal static void InvokeOnChangeProducts() => onChangeProducts?.Invoke();
        internal static void InvokeOnChangeQuantity(RestModel a) => onChangeQuantity?.Invoke(a);

        internal static void InvokeOnAddProducts(RestModel a) => onAddProduct?.Invoke(a);

        /// <summary>
        /// The label defaults to an empty string, so handlers get "" rather than null when the
        /// caller gives none.
        /// </summary>
        internal static void InvokeOnChangePrice(RestModel a, string b = "") => OnChangePrice?.Invoke(a, b);
        internal static void InvokeOnOnChangeSetProducts(Guid productId) => OnOnChangeSetProducts?.Invoke(productId);
        public static void BatchChanged(Guid batchId) => OnBatchChanged?.Invoke(batchId);


        public static void LoadNotClosedDocuments() => OnViewLoadNotEndDocuments?.Invoke();
        public static void RefreshRest() => OnGetTransitRests?.Invoke();
        /// <summary>
        /// The flag is passed through unchanged; any meaning of refreshRest is decided by the
        /// subscribers.
        /// </summary>
        public static void StartSync(bool refreshRest) => OnStartGetTransits?.Invoke(refreshRest);
        /// <summary>
        /// Subscribers receive the same list instance the caller passed, so a change made by one
        /// handler is seen by later handlers and by the caller.
        /// </summary>
        internal static void InvokeOnViewLoadSaleItems(List<SaleItemModel> items) => OnViewLoadSaleItems?.Invoke(items);

        internal static void InvokeNoneParamEvent() => OnChooseProducts?.Invoke();
        internal static void InvokeOnViewLoadBarcode(string text) => OnViewLoadBarcode?.Invoke(text);
    }
}
