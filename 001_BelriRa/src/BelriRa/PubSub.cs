/*
 * Acts as a process-wide message hub: screens subscribe handlers to static events, and other code
 * raises those events through the Invoke, Refresh and similar wrappers. Each wrapper raises its
 * event with a null-conditional call, so raising an event with no subscribers does nothing.
 * Handlers run on the raising thread before the wrapper returns, except through PublishAsync.
 * Because the events are static, each subscriber stays reachable until it unsubscribes, so a
 * screen that subscribes should unsubscribe when it closes.
 */
using BelriRa.Views.RestView;
using BelriRa.Views.SaleView;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace BelriRa
{
    /// <summary>
    /// Holds no state besides the event delegate lists. Every event is raised only through the
    /// methods below, since a C# event can be invoked only from its declaring class.
    /// </summary>
    public static class PubSub
    {
        /// <summary>
        /// One delegate type for each signature. ChangeSetProductsHandler is shared by
        /// OnOnChangeSetProducts and OnSearchRestHistoryChanged.
        /// </summary>
        internal delegate void ChangeProductsHandler();
        internal delegate void ChooseProductsHandler();
        internal delegate void RestItemHandler(RestModel model);
        internal delegate void RestItemQuantityHandler(RestModel model, string productLabel);
        internal delegate void BatchChangedHandler(Guid batchId);
        internal delegate void ChangeSetProductsHandler(Guid productId);
        internal delegate void LoadNotEndDocumentsHandler();
        internal delegate void RestChangedHandler();
        internal delegate void StartGetTransitsHandler(bool refreshRest);
        internal delegate void StartSuccessSyncHandler();
        internal delegate void SaleBagsHandler(List<SaleItemModel> items);
        internal delegate void LoadBarcodeHandler(string text);
        internal delegate void CloseHandler();
        internal delegate void NotifHandler(string text);
        internal delegate void UpdateHandler();
        /// <summary>
        /// Multicast events: handlers run in subscription order. If one throws, the rest are
        /// skipped and the exception reaches the wrapper's caller.
        /// </summary>
        internal static event ChangeProductsHandler onChangeProducts;

        internal static event ChooseProductsHandler OnChooseProducts;
        internal static event RestItemHandler onChangeQuantity;
        internal static event RestItemHandler onAddProduct;

        internal static event RestItemQuantityHandler OnChangePrice;

        internal static event BatchChangedHandler OnBatchChanged;
        internal static event ChangeSetProductsHandler OnOnChangeSetProducts;
        internal static event LoadNotEndDocumentsHandler OnViewLoadNotEndDocuments;
        internal static event RestChangedHandler OnGetTransitRests;
        internal static event StartGetTransitsHandler OnStartGetTransits;
        internal static event StartSuccessSyncHandler OnStartSuccessSync;

        internal static event SaleBagsHandler OnViewLoadSaleItems;

        internal static event LoadBarcodeHandler OnViewLoadBarcode;
        internal static event CloseHandler OnClose;
        internal static event NotifHandler OnNotif;
        internal static event UpdateHandler OnUpdate;
        internal static event ChangeSetProductsHandler OnSearchRestHistoryChanged;
        internal static void InvokeOnStartSuccessSync() => OnStartSuccessSync?.Invoke();
        internal static void InvokeOnChangeProducts() => onChangeProducts?.Invoke();
        internal static void InvokeOnChangeQuantity(RestModel a) => onChangeQuantity?.Invoke(a);

        internal static void InvokeOnAddProducts(RestModel a) => onAddProduct?.Invoke(a);

        /// <summary>
        /// Callers may omit the label argument; every OnChangePrice handler then receives the
        /// default from this signature.
        /// </summary>
        internal static void InvokeOnChangePrice(RestModel a, string b = "") => OnChangePrice?.Invoke(a, b);
        internal static void InvokeOnOnChangeSetProducts(Guid productId) => OnOnChangeSetProducts?.Invoke(productId);
        /// <summary>
        /// Public wrapper over an internal event, so other assemblies can raise it but not
        /// subscribe to it.
        /// </summary>
        public static void BatchChanged(Guid batchId) => OnBatchChanged?.Invoke(batchId);


        public static void LoadNotClosedDocuments() => OnViewLoadNotEndDocuments?.Invoke();
        public static void RefreshRest() => OnGetTransitRests?.Invoke();
        /// <summary>
        /// Forwards the caller's refreshRest flag unchanged to every OnStartGetTransits handler.
        /// </summary>
        public static void StartSync(bool refreshRest) => OnStartGetTransits?.Invoke(refreshRest);
        internal static void InvokeOnViewLoadSaleItems(List<SaleItemModel> items) => OnViewLoadSaleItems?.Invoke(items);

        internal static void InvokeNoneParamEvent() => OnChooseProducts?.Invoke();
        internal static void InvokeOnViewLoadBarcode(string text) => OnViewLoadBarcode?.Invoke(text);
        internal static void InvokeOnClose() => OnClose?.Invoke();
        /// <summary>
        /// The Subscribe and Unsubscribe pairs map to differently named events, for example
        /// AddItemAllQuantity to onChangeQuantity and AddOneQuantity to OnChangePrice. Subscribing
        /// the same handler twice makes it run twice per raise, and one unsubscribe removes only
        /// one of those registrations.
        /// </summary>
        internal static void SubscribeRestChanged(RestChangedHandler handler) => OnGetTransitRests += handler;
        internal static void UnsubscribeRestChanged(RestChangedHandler handler) => OnGetTransitRests -= handler;
        internal static void SubscribeAddItem(RestItemHandler handler) => onAddProduct += handler;
        internal static void UnsubscribeAddItem(RestItemHandler handler) => onAddProduct -= handler;
        internal static void SubscribeAddItemAllQuantity(RestItemHandler handler) => onChangeQuantity += handler;
        internal static void UnsubscribeAddItemAllQuantity(RestItemHandler handler) => onChangeQuantity -= handler;
        internal static void SubscribeAddOneQuantity(RestItemQuantityHandler handler) => OnChangePrice += handler;
        internal static void UnsubscribeAddOneQuantity(RestItemQuantityHandler handler) => OnChangePrice -= handler;
        internal static void SubscribeClose(CloseHandler handler) => OnClose += handler;
        internal static void UnsubscribeClose(CloseHandler handler) => OnClose -= handler;
        internal static void SubscribeNotif(NotifHandler handler) => OnNotif += handler;
        internal static void UnsubscribeNotif(NotifHandler handler) => OnNotif -= handler;
        internal static void SubscribeUpdate(UpdateHandler handler) => OnUpdate += handler;
        internal static void UnsubscribeUpdate(UpdateHandler handler) => OnUpdate -= handler;
        internal static void Sub(SaleBagsHandler handler) => OnViewLoadSaleItems += handler;
        internal static void Unsub(SaleBagsHandler handler) => OnViewLoadSaleItems -= handler;
        /// <summary>
        /// Adds a handler to OnSearchRestHistoryChanged, which no method of this class raises.
        /// </summary>
        internal static void SearchRestHistoryChanged(ChangeSetProductsHandler handler) => OnSearchRestHistoryChanged += handler;

        /// <summary>
        /// The main form's refresh requests all go to the Update subscribers.
        /// </summary>
        internal static void RefreshMainForm() => OnUpdate?.Invoke();
        internal static void RefreshData() => OnUpdate?.Invoke();
        internal static void RefreshSaleMenuButton() => OnUpdate?.Invoke();
        internal static void RefreshReturn() => OnUpdate?.Invoke();
        /// <summary>
        /// Passes the text as-is to the OnNotif subscribers registered through SubscribeNotif.
        /// </summary>
        internal static void OnStockingPageChangePriceBuyNotificationV2(string text) => OnNotif?.Invoke(text);

        /// <summary>
        /// Raises onAddProduct on a later turn of the caller's message loop, after this call has
        /// returned.
        /// </summary>
        internal static async void PublishAsync(RestModel a)
        {
            // Returns control to the caller here. If there is no synchronization context, the rest
            // of the method continues on a thread-pool thread, so handlers may run off the UI
            // thread. The method is async void, so the caller cannot await it or catch exceptions
            // thrown by handlers.
            await Task.Yield();
            InvokeOnAddProducts(a);
        }
    }
}
