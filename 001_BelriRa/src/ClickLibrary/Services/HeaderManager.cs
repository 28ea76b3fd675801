using System;

namespace ClickLibrary.Services
{
    /// <summary>
    /// Учетные данные мерчанта Click и адрес API, заданные клиентом ClickOnlinePaymentApiClient
    /// </summary>
    public static class HeaderManager
    {
        public static Uri BaseAddress { get; set; } = new Uri("http://127.0.0.1:8092/");

        public static string merchant_id { get; set; }

        public static string merchant_user_id { get; set; }

        public static string secret_key { get; set; }

        public static int service_id { get; set; }
    }
}
