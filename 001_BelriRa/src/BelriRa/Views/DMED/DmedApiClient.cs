/*
 * Holds the one HTTP client used for DMED calls and small helpers around it. The client is created
 * on first access to Instance, with base address, JSON Accept header and bearer token read from
 * AppStateManager.DMED at that moment. GET, POST and PUT block for the response, deserialize a
 * successful body into the requested type and otherwise throw an exception built by
 * CreateException. ResetInstance and Dispose clear the static reference so the next access builds
 * a fresh client from the current settings.
 */
using Newtonsoft.Json;
using BelriRa.Views.DMED.Models;
using System;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.IO;

namespace BelriRa.Views.DMED
{
    class DmedApiClient : IDisposable
    {

        /// <summary>
        /// Created lazily by the Instance getter without locking, so it is null until the first
        /// use.
        /// </summary>
        private static DmedApiClient instance;

        private HttpClient client;
        
        public static DmedApiClient Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new DmedApiClient();
                }
                return instance;
            }
        }

        /// <summary>
        /// Only drops the reference; the old client is not disposed here, unlike in Dispose.
        /// </summary>
        public static void ResetInstance()
        {
            instance = null;
        }

        public HttpClient Client
        {
            get
            {
                return client;
            }
            internal set
            {
                client = value;
            }
        }
        public DmedApiClient()
        {
            Client = new HttpClient();
            // Relative paths such as prescription/check are resolved against this Uri, so any path
            // in ApiUrl is kept only if it ends with a slash.
            Client.BaseAddress = new Uri(BelriRa.AppStateManager.DMED.ApiUrl);
            Client.DefaultRequestHeaders.Accept.Clear();
            Client.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
            Client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", BelriRa.AppStateManager.DMED.TOKEN);
        }

        /// <summary>
        /// A 404 body is read as JSON and only its message becomes the exception text; every other
        /// status uses the whole body text.
        /// </summary>
        public Exception CreateException(HttpResponseMessage response)
        {
            var result = response.Content.ReadAsStringAsync();

            if (response.StatusCode == System.Net.HttpStatusCode.NotFound)
            {
                return new Exception(JsonConvert.DeserializeObject<DMEDBaseRespose>(result.Result).message);
            }
            else
            {
                return new Exception(result.Result);
            }
        }
        /// <summary>
        /// Blocks on the task; a non-success status throws instead of returning a default value.
        /// </summary>
        internal T GET<T>(string query)
        {
            var task = Client.GetAsync(query);

            var result = task.Result;

            if (!result.IsSuccessStatusCode)
            {
                throw CreateException(result);
            }
            else
            {
                var content = result.Content.ReadAsStringAsync();
                return JsonConvert.DeserializeObject<T>(content.Result);
            }
        }
        internal T POST<T>(string query, object content)
        {
            // Same serializer settings as DMEDManager, so null properties are left out of the
            // body.
            var httpcontent = new StringContent(JsonConvert.SerializeObject(content, new JsonSerializerSettings()
            {
                DateTimeZoneHandling = DateTimeZoneHandling.Utc,
                NullValueHandling = NullValueHandling.Ignore
            }), Encoding.UTF8, "application/json");

            var task = Client.PostAsync(query, httpcontent);

            var result = task.Result;

            if (!result.IsSuccessStatusCode)
            {
                throw CreateException(result);
            }
            else
            {
                var content2 = result.Content.ReadAsStringAsync();

                return JsonConvert.DeserializeObject<T>(content2.Result);
            }
        }
        internal T PUT<T>(string query, object content)
        {
            var httpcontent = new StringContent(JsonConvert.SerializeObject(content, new JsonSerializerSettings()
            {
                DateTimeZoneHandling = DateTimeZoneHandling.Utc,
                NullValueHandling = NullValueHandling.Ignore
            }), Encoding.UTF8, "application/json");

            var task = Client.PutAsync(query, httpcontent);

            var result = task.Result;

            if (!result.IsSuccessStatusCode)
            {
                throw CreateException(result);
            }
            else
            {
                var content2 = result.Content.ReadAsStringAsync();

                return JsonConvert.DeserializeObject<T>(content2.Result);
            }
        }

        public void Dispose()
        {
            Client.CancelPendingRequests();
            Client.Dispose();
            // Clearing the static lets Instance create a new client instead of handing out this
            // disposed one.
            instance = null;
        }
        /// <summary>
        /// Writes one file per call; DMEDManager calls it after every request, whether or not it
        /// succeeded.
        /// </summary>
        public void SaveLog(string json)
        {
            // The path is relative, so the folder lands under the process's current working
            // directory, which is not necessarily the executable's folder. One folder is made per
            // day, for example debug\Logs\DMED\05.03.2024 (joined with the system's separator, as
            // Mono takes a backslash for part of a folder name when it creates the folder).
            string path = Path.Combine("debug", "Logs", "DMED", DateTime.Today.ToString("dd.MM.yyyy"));
            DirectoryInfo directoryInfo = new DirectoryInfo(path);
            if(!directoryInfo.Exists)
            {
                directoryInfo.Create();
            }
            // Files are named by tick count, so two entries written within the same tick overwrite
            // each other.
            File.WriteAllText(Path.Combine(path, DateTime.Now.Ticks.ToString() + ".json"), json);
        }
    }
}
