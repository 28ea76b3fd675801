namespace BelriRa
{
    /// <summary>
    /// Settings holder for the till; properties without initializers start false, null or zero.
    /// </summary>
    public class AppConfigParams
    {
        public bool ProductLabelCheckOnline { get; set; }
        public string BarcodeDeviceName { get; set; }
        /// <summary>
        /// Defaults to true, so a settings instance built without a stored value shows the analog
        /// panel.
        /// </summary>
        public bool ShowAnalogPanel { get; set; } = true;
        public bool AutoAddToSale { get; set; }
        public bool ShowReccomendationPanel { get; set; }
        public int SplitPosition { get; set; }
        public bool UnlockOneTime { get; set; }
        public bool AutoCloseQuickProductList { get; set; }
        public bool ProductAutoOrder { get; set; }
        /// <summary>
        /// Defaults to ShowIfMarked instead of the enum's zero value, so new settings keep that
        /// marking input behaviour.
        /// </summary>
        public MarkingInputMode MarkingInputMode { get; set; } = MarkingInputMode.ShowIfMarked;
        public bool SaleDelayPrintBarcode { get; set; }
        public bool SaleDelayPrintContent { get; set; }
        public bool TakeAccountProductLabel { get; set; }
        public bool TakeIntoAccountAllProductLabel { get; set; }
        public bool TakeIntoAccountInReceiptProductLabel { get; set; }
        public bool AutoCloseProductLabelWindows { get; set; }
        public bool AutoRefreshRest { get; set; }
        public bool AddToSaleFocusToUnit { get; set; }
        public string MxikUrl { get; set; } = "http://mahsulotinfo.sycer.uz";
        public string ClickFiscalUrl { get; set; } = "https://click.soliq.uz/mobile/biller.php";
        public string ServiceApiUrl { get; set; } = "https://support.pharmacy-service.example/pos/api/v2";
        public string ServiceApiTestUrl { get; set; } = "https://pos.pharmacy-service.example/api/v2";
    }
}
