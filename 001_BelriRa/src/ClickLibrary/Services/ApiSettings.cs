/*
 * Holds API credentials as static properties, readable and settable anywhere in the assembly.
 */
namespace ClickLibrary.Services
{
    internal static class ApiSettings
    {
        public static string ApiLogin { get; set; }

        public static string ApiKey { get; set; }

        public static int MerchantId { get; set; }

        public static string ApiSecretKey { get; set; }
    }
}
