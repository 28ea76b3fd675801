using System;
using System.Net.Http;
using System.Text;
using BelriRa.Managers.UDS;
using BelriRa.Views.UDS;
using Newtonsoft.Json;

namespace Managers.UDS
{
    /// <summary>
    /// Программа лояльности UDS: поиск покупателя по предъявленному коду и запись покупки с
    /// оплатой баллами. Настройки читаются из UdsSettingsViewModel (ReInit перечитывает их).
    /// </summary>
    public class UdsManager
    {
        /// <summary>
        /// Адрес API UDS (по умолчанию эта машина)
        /// </summary>
        public static string BaseUrl { get; set; } = "http://127.0.0.1:8093/";

        /// <summary>
        /// The constructor calls ReInit, so settings are loaded before the first request.
        /// </summary>
        public static UdsManager Manager { get; } = new UdsManager();

        private UDSSettings _settings;
        private HttpClient _client;

        private UdsManager()
        {
            ReInit();
        }

        /// <summary>
        /// This reflects the settings as of the last ReInit.
        /// </summary>
        public bool IsEnable => _settings.IsEnabled;

        public void ReInit()
        {
            var viewModel = new UdsSettingsViewModel(null);
            viewModel.LoadSettings();
            _settings = viewModel.Model;
            _client = UdsHttpClientFactory.Create(new UdsOptions { ApiToken = _settings.APIKey, CompanyId = _settings.CompanyId, BaseUrl = BaseUrl });
        }

        public UdsCustomerResponse FindCustomerByCodeAsync(string code)
        {
            // The code is escaped so characters such as & or spaces stay inside the query value.
            return Send<UdsCustomerResponse>(new HttpRequestMessage(HttpMethod.Get, "customers/find?code=" + Uri.EscapeDataString(code)));
        }

        /// <summary>
        /// Покупка на сумму total, из которой points оплачено баллами, остальное деньгами
        /// </summary>
        public UdsTransactionResponse CreateTransaction(string code, decimal total, decimal points, int number)
        {
            var request = new UdsTransactionRequest
            {
                code = code,
                nonce = Guid.NewGuid().ToString(),
                cashier = new Cashier { externalId = BelriRa.AppStateManager.User?.Id.ToString(), name = BelriRa.AppStateManager.User?.Name },
                receipt = new Receipt { total = total, cash = total - points, points = points, number = number.ToString() }
            };
            return Send<UdsTransactionResponse>(new HttpRequestMessage(HttpMethod.Post, "operations")
            {
                Content = new StringContent(JsonConvert.SerializeObject(request), Encoding.UTF8, "application/json")
            });
        }

        private T Send<T>(HttpRequestMessage request)
        {
            var response = _client.SendAsync(request).Result;
            var body = response.Content.ReadAsStringAsync().Result;
            // A non-success status throws with the response body as the message.
            if (!response.IsSuccessStatusCode)
                throw new Exception(body);
            return JsonConvert.DeserializeObject<T>(body);
        }
    }
}
