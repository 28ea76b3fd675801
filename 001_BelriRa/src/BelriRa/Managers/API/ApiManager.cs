/*
 * Keeps one shared HTTP client for the backend, logged in on creation, and sends JSON requests
 * through it. The constructor picks a base address by test mode, sets the Accept header and calls
 * Authorize. Authorize reads the first register record from the database, sends it as a custom
 * header, posts the stored user's credentials and keeps the returned token as the Authorization
 * header for later calls. GET, POST, POSTAsync and PUT each send one request and, on a 401 reply,
 * run Authorize and resend once. A reply that still fails throws with its status line and body;
 * otherwise the body is deserialized into the requested type.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading.Tasks;
using Newtonsoft.Json;
using LanvoLix;
using LanvoLix.Models.Settings;
using BelriRa;
using BelriRa.Managers;
using LanvoLix.Common;
using PAMPSLBLgyTTDNc4uTc;
using SYtxI70AoHUwMjp0EmY;

namespace BelriRa.Managers.API
{
    internal class ApiManager : IDisposable
    {
        /// <summary>
        /// Null until Instance is first read, and again after ResetInstance.
        /// </summary>
        static ApiManager instance;

        public static ApiManager Instance
        {
            get
            {
                // The constructor logs in over the network, so if it throws, nothing is cached and
                // the next read of Instance tries again.
                if (instance == null)
                {
                    instance = new ApiManager();
                }
                return instance;
            }
        }

        /// <summary>
        /// The old object is neither disposed nor cleared here, so its client stays open; the next
        /// read of Instance builds a new one and logs in again.
        /// </summary>
        public static void ResetInstance()
        {
            instance = null;
        }

        HttpClient client;

        public HttpClient Client
        {
            get { return client; }
            internal set { client = value; }
        }

        /// <summary>
        /// Replaced on each Authorize call by the first RegiterInfos row; its Login goes into a
        /// request header.
        /// </summary>
        RegisterInfo registerInfo;


        public ApiManager() : base()
        {
            XXTQFb0IK8ljZ3tfyDs.VbjPR1azf956s();
            Client = new HttpClient();

            // Queries passed to GET, POST and PUT are relative and resolve against this base
            // address.
            if (AppStateManager.IsTestMode)
            {
                Client.BaseAddress = (new Uri(pNmpSKBMMaWj2IKBTh6.GjBT6aGO3jj(161704)));
            }
            else
            {
                Client.BaseAddress = (new Uri(pNmpSKBMMaWj2IKBTh6.GjBT6aGO3jj(161752)));
            }
            // Clearing first leaves the media type added next as the only Accept value; the same
            // constant is also the content type of every request body.
            Client.DefaultRequestHeaders.Accept.Clear();
            Client.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue(pNmpSKBMMaWj2IKBTh6.GjBT6aGO3jj(21924)));

            // Login happens at construction, so any database or HTTP failure surfaces from the
            // first read of Instance.
            Authorize();
        }

        public void Authorize()
        {
            // The context is opened only to read the register record and is disposed when login
            // ends.
            using (var db = KassaContextFactory.CreateContext())
            {
                var loginInfo = new LoginInfo()
                {
                    userName = AppStateManager.User.UserName,
                    password = StringCipher.DecryptString(AppStateManager.User.StoredPasswordHash)
                };

                registerInfo = db.RegiterInfos.FirstOrDefault();
                // Without a register record no request is sent at all.
                if (registerInfo == null)
                    throw new Exception(pNmpSKBMMaWj2IKBTh6.GjBT6aGO3jj(161564));

                // Add appends to a header that already exists, so the old value is removed first;
                // otherwise each re-login after a 401 would stack another value.
                Client.DefaultRequestHeaders.Remove(pNmpSKBMMaWj2IKBTh6.GjBT6aGO3jj(161628));
                Client.DefaultRequestHeaders.Add(pNmpSKBMMaWj2IKBTh6.GjBT6aGO3jj(161628), registerInfo.Login);

                var loginContent = new StringContent(JsonConvert.SerializeObject(loginInfo), Encoding.UTF8, pNmpSKBMMaWj2IKBTh6.GjBT6aGO3jj(21924));
                var loginResult = Client.PostAsync(pNmpSKBMMaWj2IKBTh6.GjBT6aGO3jj(161648), loginContent).Result;
                var loginJson = loginResult.Content.ReadAsStringAsync().Result;
                // HTTP-level failure: the exception text is the response's own description, a
                // newline, then the raw body.
                if (!loginResult.IsSuccessStatusCode)
                {
                    throw new Exception(loginResult.ToString() + Environment.NewLine + loginJson);
                }
                var loginResponce = JsonConvert.DeserializeObject<LoginResponce>(loginJson);
                // A 2xx reply can still carry a non-zero status code in its body, which also
                // counts as failure. The message comes from GetAllMessage and is empty if the
                // reply lists no general errors.
                if (loginResponce.StatusCode != 0)
                {
                    throw new Exception(loginResponce.GetAllMessage());
                }

                // This replaces any earlier token, and every later request on this client sends
                // it.
                Client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue(pNmpSKBMMaWj2IKBTh6.GjBT6aGO3jj(141638), loginResponce.Token);
            }
        }

        internal T GET<T>(string query)
        {
            var response = Client.GetAsync(query).Result;
            // The request is retried only once; a second 401 reaches the success check below and
            // throws.
            if (response.StatusCode == HttpStatusCode.Unauthorized)
            {
                Authorize();
                response = Client.GetAsync(query).Result;
            }
            // The body is read before the status check because both the error text and the result
            // are built from it.
            var jsonData = response.Content.ReadAsStringAsync();
            if (!response.IsSuccessStatusCode)
            {
                throw new Exception(response.ToString() + Environment.NewLine + jsonData.Result);
            }
            return JsonConvert.DeserializeObject<T>(jsonData.Result);
        }

        internal T POST<T>(string query, object content)
        {
            var payloadJson = new StringContent(JsonConvert.SerializeObject(content), Encoding.UTF8, pNmpSKBMMaWj2IKBTh6.GjBT6aGO3jj(21924));

            var result = Client.PostAsync(query, payloadJson).Result;
            if (result.StatusCode == HttpStatusCode.Unauthorized)
            {
                Authorize();
                // The retry sends a newly built StringContent, serialized again from the same
                // object, so it carries the same JSON as the first attempt.
                payloadJson = new StringContent(JsonConvert.SerializeObject(content), Encoding.UTF8, pNmpSKBMMaWj2IKBTh6.GjBT6aGO3jj(21924));
                result = Client.PostAsync(query, payloadJson).Result;
            }

            var readTask = result.Content.ReadAsStringAsync();
            if (!result.IsSuccessStatusCode)
            {
                throw new Exception(result.ToString() + Environment.NewLine + readTask.Result);
            }
            return JsonConvert.DeserializeObject<T>(readTask.Result);
        }

        /// <summary>
        /// Follows the same flow as POST, but the first send is waited on with .Result, while the
        /// retry and the body read are awaited.
        /// </summary>
        internal async Task<T> POSTAsync<T>(string query, object content)
        {
            var payloadJson = new StringContent(JsonConvert.SerializeObject(content), Encoding.UTF8, pNmpSKBMMaWj2IKBTh6.GjBT6aGO3jj(21924));

            var result = Client.PostAsync(query, payloadJson).Result;
            if (result.StatusCode == HttpStatusCode.Unauthorized)
            {
                Authorize();
                payloadJson = new StringContent(JsonConvert.SerializeObject(content), Encoding.UTF8, pNmpSKBMMaWj2IKBTh6.GjBT6aGO3jj(21924));
                result = await Client.PostAsync(query, payloadJson);
            }

            var responceString = await result.Content.ReadAsStringAsync();
            if (!result.IsSuccessStatusCode)
            {
                throw new Exception(result.ToString() + Environment.NewLine + responceString);
            }
            return JsonConvert.DeserializeObject<T>(responceString);
        }

        internal T PUT<T>(string query, object content)
        {
            var payloadJson = new StringContent(JsonConvert.SerializeObject(content), Encoding.UTF8, pNmpSKBMMaWj2IKBTh6.GjBT6aGO3jj(21924));

            var result = Client.PutAsync(query, payloadJson).Result;
            if (result.StatusCode == HttpStatusCode.Unauthorized)
            {
                Authorize();
                payloadJson = new StringContent(JsonConvert.SerializeObject(content), Encoding.UTF8, pNmpSKBMMaWj2IKBTh6.GjBT6aGO3jj(21924));
                result = Client.PutAsync(query, payloadJson).Result;
            }

            var readTask = result.Content.ReadAsStringAsync();
            if (!result.IsSuccessStatusCode)
            {
                throw new Exception(result.ToString() + Environment.NewLine + readTask.Result);
            }
            return JsonConvert.DeserializeObject<T>(readTask.Result);
        }

        /// <summary>
        /// Pending requests are cancelled before the client is disposed. The static instance is not
        /// cleared here; only ResetInstance does that.
        /// </summary>
        public void Dispose()
        {
            Client.CancelPendingRequests();
            Client.Dispose();
        }
    }
}
