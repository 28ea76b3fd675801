using System;
using System.Net.Http;
using System.Text;
using Newtonsoft.Json;

namespace BelriRa
{
    /// <summary>
    /// The client of the pharmacy chain's back office. Its address is the ServerUrl setting, read on
    /// every call; a query may also be a full address. A failed answer throws with the server's text.
    /// </summary>
    internal class ApiClient
    {
        private static readonly ApiClient instance = new ApiClient();
        private readonly HttpClient client = new HttpClient();

        public static ApiClient GetInstance() => instance;

        private Uri Url(string query) => new Uri(new Uri(Properties.Settings.Default.ServerUrl.TrimEnd('/') + "/"), query.TrimStart('/'));

        internal T GET<T>(string query) => Read<T>(client.GetAsync(Url(query)).Result);

        internal T POST<T>(string query, object content) =>
            Read<T>(client.PostAsync(Url(query), new StringContent(JsonConvert.SerializeObject(content), Encoding.UTF8, "application/json")).Result);

        private static T Read<T>(HttpResponseMessage response)
        {
            var json = response.Content.ReadAsStringAsync().Result;
            if (!response.IsSuccessStatusCode)
                throw new Exception(response.ToString() + Environment.NewLine + json);
            return JsonConvert.DeserializeObject<T>(json);
        }
    }
}
