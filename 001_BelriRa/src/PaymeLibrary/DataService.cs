/*
 * Static payment settings shared process-wide; each value is null until assigned.
 */
namespace PaymeLibrary
{
    public static class DataService
    {
        public static string MerchantId { get; set; }
        public static string SecretKey { get; set; }
        public static string INN { get; set; }
    }
}
