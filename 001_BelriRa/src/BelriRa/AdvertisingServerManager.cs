using System;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using BelriRa.Managers;
using Newtonsoft.Json;
using NordaRo.Helpers;

namespace BelriRa
{
    /// <summary>
    /// Reports of the register to the advertising server, whose address is the AdvertisingUrl setting;
    /// with none set nothing is sent. The callback, when given, gets the server's answer.
    /// </summary>
    public static class AdvertisingServerManager
    {
        public static string GetIndexAppUrl() => AppConfigManager.Model?.AdvertisingUrl;

        public static Task SendInitRetailInfoAsync(string url, Action<string> done) =>
            PostAsync(url, "api/v1/engagement/retail/init", new { AppStateManager.Domain, AppStateManager.BranchName, AppLicenseManager.AppVersion }, done);

        public static Task SendMessageAsync(string message, Action<string> done) =>
            PostAsync(GetIndexAppUrl(), "api/v1/engagement/retail/message", new { AppStateManager.Domain, AppStateManager.BranchName, message }, done);

        private static async Task PostAsync(string url, string path, object content, Action<string> done)
        {
            if (string.IsNullOrEmpty(url))
                return;
            try
            {
                using (var client = new HttpClient())
                {
                    var response = await client.PostAsync(new Uri(new Uri(url.TrimEnd('/') + "/"), path), new StringContent(JsonConvert.SerializeObject(content), Encoding.UTF8, "application/json"));
                    done?.Invoke(await response.Content.ReadAsStringAsync());
                }
            }
            catch (Exception ex)
            {
                ex.WriteErrorToFile();
            }
        }
    }

    /// <summary>
    /// JSON reads from the advertising server (the banner carousel).
    /// </summary>
    public class RestSharpWebApiClient
    {
        private static readonly RestSharpWebApiClient instance = new RestSharpWebApiClient();
        private readonly HttpClient client = new HttpClient();

        public static RestSharpWebApiClient GetInstance() => instance;

        public T Req<T>(string path) =>
            JsonConvert.DeserializeObject<T>(client.GetStringAsync(new Uri(new Uri(AdvertisingServerManager.GetIndexAppUrl().TrimEnd('/') + "/"), path)).Result);
    }
}
