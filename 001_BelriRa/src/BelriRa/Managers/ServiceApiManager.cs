/*
 * Wraps one HttpClient for JSON calls to a service API and blocks on every async call through
 * .Result. The constructor picks the test or live base URL, asks for JSON replies and calls Init.
 * Init reads the first stored registration row, posts it to the register endpoint, and puts a
 * login header and the returned bearer token on the client. GET, POST, PUT and PATCH retry once
 * after re-running Init when the server answers 401, deserialize success bodies into T, and turn
 * other failures into exceptions via GetError. A lazily created static instance is shared, and
 * Dispose or Dispose_ clear it so the next GetInstance registers again.
 */
using Newtonsoft.Json;
using LanvoLix;
using LanvoLix.Models.Settings;
using BelriRa;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;

namespace BelriRa.Managers
{
    class ServiceApiManager : IDisposable
    {
        /// <summary>
        /// Created on first GetInstance; nulled by Dispose and Dispose_ so the next call constructs
        /// a new manager and registers again.
        /// </summary>
        private static ServiceApiManager instance;
        private HttpClient _httpClient;
        /// <summary>
        /// Row loaded by Init; its Login, HardwareId and Token feed the login header and the
        /// register request.
        /// </summary>
        private RegisterInfo registerInfo;
        /// <summary>
        /// Relative path, resolved against the base address set in the constructor; POST compares
        /// against it to skip its 401 retry.
        /// </summary>
        private const string RegisterQuery = "/register/pharmacy";

        public static ServiceApiManager GetInstance()
        {
            if (instance == null)
            {
                instance = new ServiceApiManager();
            }
            return instance;
        }

        /// <summary>
        /// Drops the shared reference without disposing its HttpClient; the next GetInstance builds
        /// a new one.
        /// </summary>
        public static void Dispose_()
        {
            instance = null;
        }

        public HttpClient GetHttpClient() => _httpClient;

        /// <summary>
        /// A replacement client carries none of the base address or Accept header set by the
        /// constructor, though a later Init adds the login and bearer headers to it.
        /// </summary>
        internal void SetHttpClient(HttpClient httpClient)
        {
            _httpClient = httpClient;
        }

        public ServiceApiManager()
        {
            _httpClient = new HttpClient();
            if (AppStateManager.IsTestMode)
            {
                GetHttpClient().BaseAddress = new Uri(AppConfigManager.Model.ServiceApiTestUrl);
            }
            else
            {
                GetHttpClient().BaseAddress = new Uri(AppConfigManager.Model.ServiceApiUrl);
            }
            GetHttpClient().DefaultRequestHeaders.Accept.Clear();
            GetHttpClient().DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));

            // Init must run after BaseAddress is set, because it posts to the relative register
            // path.
            Init();
        }

        public void Init()
        {
            using (var db = KassaContextFactory.CreateContext())
            {
                registerInfo = db.RegiterInfos.FirstOrDefault();
                if (registerInfo == null)
                {
                    throw new Exception("Ошибка регистрации программы\nПопробуйте перезапустить программу.");
                }
                // Removing first keeps a single login header when Init runs again during a 401
                // retry.
                GetHttpClient().DefaultRequestHeaders.Remove("login");
                GetHttpClient().DefaultRequestHeaders.Add("login", registerInfo.Login);
                // branchId is filled from the stored Token converted to a string.
                var request = new RegisterRequest() { hardwareId = registerInfo.HardwareId, branchId = Convert.ToString(registerInfo.Token) };
                // A 401 here is not retried by POST, so it reaches GetError and is thrown.
                var responce = POST<RegisterResponce>(RegisterQuery, request);
                // An HTTP success can still carry a nonzero StatusCode in the body; its messages
                // become the thrown exception.
                if (responce.StatusCode != 0)
                {
                    throw new Exception(responce.GetAllMessage());
                }
                // Replaces any earlier bearer token, so every Init refreshes authorization for all
                // later calls.
                GetHttpClient().DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", responce.Token);
            }
        }

        /// <summary>
        /// Timeouts (408 and 504) throw here directly; a 400 body is read as BaseRsponce and any
        /// other body as ErrorResponse, and the resulting exception is returned for the caller to
        /// throw.
        /// </summary>
        public Exception GetError(HttpResponseMessage responseMesage)
        {
            var response = responseMesage.Content.ReadAsStringAsync();
            if (responseMesage.StatusCode == HttpStatusCode.GatewayTimeout || responseMesage.StatusCode == HttpStatusCode.RequestTimeout)
            {
                throw new Exception("Интернет соединение не стабильно.\nПроверьте интернет соединение.");
            }

            if (responseMesage.StatusCode == HttpStatusCode.BadRequest)
            {
                var e = JsonConvert.DeserializeObject<BaseRsponce>(response.Result);
                return new Exception(e.GetAllMessage());
            }
            var error = JsonConvert.DeserializeObject<ErrorResponse>(response.Result);
            return new Exception(error?.ToCustomString(0, 5));
        }

        internal T GET<T>(string query)
        {
            // On a 401, Init re-registers and the GET is sent once more; a second 401 falls
            // through to GetError.
            var response = GetHttpClient().GetAsync(query).Result;
            if (response.StatusCode == HttpStatusCode.Unauthorized)
            {
                Init();
                response = GetHttpClient().GetAsync(query).Result;
            }
            if (!response.IsSuccessStatusCode)
            {
                throw GetError(response);
            }
            return JsonConvert.DeserializeObject<T>(response.Content.ReadAsStringAsync().Result);
        }

        internal T POST<T>(string query, object content)
        {
            // Local handling converts UTC DateTime values to local time before they are written.
            var jsonContent = new StringContent(JsonConvert.SerializeObject(content, new JsonSerializerSettings() { DateTimeZoneHandling = DateTimeZoneHandling.Local }), Encoding.UTF8, "application/json");
            var response = GetHttpClient().PostAsync(query, jsonContent).Result;
            // A 401 from the register call itself is not retried, since Init posts it again.
            if (response.StatusCode == HttpStatusCode.Unauthorized && query != RegisterQuery)
            {
                Init();
                // A fresh StringContent is built for the retry instead of resending the first one.
                jsonContent = new StringContent(JsonConvert.SerializeObject(content, new JsonSerializerSettings() { DateTimeZoneHandling = DateTimeZoneHandling.Local }), Encoding.UTF8, "application/json");
                response = GetHttpClient().PostAsync(query, jsonContent).Result;
            }
            if (!response.IsSuccessStatusCode)
            {
                throw GetError(response);
            }
            return JsonConvert.DeserializeObject<T>(response.Content.ReadAsStringAsync().Result);
        }

        /// <summary>
        /// Same flow as POST, except a 401 is retried for every query.
        /// </summary>
        internal T PUT<T>(string query, object content)
        {
            var jsonContent = new StringContent(JsonConvert.SerializeObject(content, new JsonSerializerSettings() { DateTimeZoneHandling = DateTimeZoneHandling.Local }), Encoding.UTF8, "application/json");
            var response = GetHttpClient().PutAsync(query, jsonContent).Result;
            if (response.StatusCode == HttpStatusCode.Unauthorized)
            {
                Init();
                jsonContent = new StringContent(JsonConvert.SerializeObject(content, new JsonSerializerSettings() { DateTimeZoneHandling = DateTimeZoneHandling.Local }), Encoding.UTF8, "application/json");
                response = GetHttpClient().PutAsync(query, jsonContent).Result;
            }
            if (!response.IsSuccessStatusCode)
            {
                throw GetError(response);
            }
            return JsonConvert.DeserializeObject<T>(response.Content.ReadAsStringAsync().Result);
        }

        internal T PATCH<T>(string query, object content)
        {
            var jsonContent = new StringContent(JsonConvert.SerializeObject(content, new JsonSerializerSettings() { DateTimeZoneHandling = DateTimeZoneHandling.Local }), Encoding.UTF8, "application/json");
            // PATCH is sent through a hand-built HttpRequestMessage on _httpClient, the same
            // client GetHttpClient returns.
            var method = new HttpMethod("PATCH");
            var request = new HttpRequestMessage(method, query)
            {
                Content = jsonContent
            };

            var response = _httpClient.SendAsync(request).Result;
            if (response.StatusCode == HttpStatusCode.Unauthorized)
            {
                Init();
                // A new request message is needed because HttpClient refuses to send one message
                // twice.
                request = new HttpRequestMessage(method, query)
                {
                    Content = new StringContent(JsonConvert.SerializeObject(content, new JsonSerializerSettings() { DateTimeZoneHandling = DateTimeZoneHandling.Local }), Encoding.UTF8, "application/json")
                };
                response = _httpClient.SendAsync(request).Result;
            }
            if (!response.IsSuccessStatusCode)
            {
                throw GetError(response);
            }
            return JsonConvert.DeserializeObject<T>(response.Content.ReadAsStringAsync().Result);
        }

        /// <summary>
        /// Cancels in-flight requests, disposes the client and clears the shared instance, so a
        /// later GetInstance creates and registers a new one.
        /// </summary>
        public void Dispose()
        {
            GetHttpClient().CancelPendingRequests();
            GetHttpClient().Dispose();
            instance = null;
        }
    }
}
