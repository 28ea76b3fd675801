namespace UzumBank_Library
{
    /// <summary>
    /// Адрес API Uzum Bank и пути методов; адрес задаётся настройкой (по умолчанию эта машина)
    /// </summary>
    public static class UrlData
    {
        public static string BAZA_ADRESS_HTTPS { get; set; } = "http://127.0.0.1:8091/";

        public const string INITIATE_ONE_STEP_PAYMENT = "api/v1/payment/initiate-one-step";
        public const string CHECK_PAYMENT_STATUS = "api/v1/payment/status";
        public const string PAYMENT_CANCEL = "api/v1/payment/cancel";
        public const string PAYMENT_CANCEL_PARTIAL = "api/v1/payment/cancel-partial";
        public const string SEND_FISKAL_DATA_WITHOUT_BEARER = "api/v1/payment/fiscal-data";
    }
}
