namespace UzumBank_Library {
    /// <summary>
    /// Static, process-wide merchant settings; every client instance reads and overwrites the same
    /// values.
    /// </summary>
    public static class UzumBankDataService {

        //merchandId (Ид мерчанта)
        public static string MerchandId { get; set; }

        //merchantServiceUserId (Ид сервиса мерчанта)
        public static string MerchantServiceUserId { get; set; }

        //merchantServiceId (Ид сервиса мерчанта)
        public static long MerchanrServiceId { get; set; }

        //merchantSecretKey (Секретный ключ)
        public static string MerchantSecretKey { get; set; }

        public static string Bearer { get; set; }
    }
}
