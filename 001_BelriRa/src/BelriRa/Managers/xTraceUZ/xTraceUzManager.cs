/*
 * Checks marking codes against an external service over a separate HttpClient. On construction,
 * and later when a failed reply sets the re-authentication flag, it fetches settings from the
 * backend through ApiManager.Instance, decrypts the API key with the current user's Id and sets it
 * as the Authorization header. CheckStatusOnline wraps one code in a request model and hands it to
 * Post. Post writes the request and reply JSON to files, throws with a readable message on failure
 * and otherwise deserializes the reply. Manager hands out one shared instance, and Dispose clears
 * it so the next access builds and authenticates a new one.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Runtime.Remoting;
using System.Text;
using PAMPSLBLgyTTDNc4uTc;
using SYtxI70AoHUwMjp0EmY;
using System.Runtime.CompilerServices;
using BelriRa.Managers.API;
using BelriRa.Managers;
using CydaLor.Common;

namespace BelriRa.Managers.xTraceUZ
{
    public class xTraceUzManager : IDisposable
    {
        /// <summary>
        /// Null until Manager is first read, and again after Dispose.
        /// </summary>
        static xTraceUzManager manager;
        string baseUrl;
        HttpClient httpClient;
        string apiKey;
        string tin;
        /// <summary>
        /// Set by Post when a failed reply contains the first marker and cleared by
        /// ConfigureAuthentication. It is checked before the next request, not the one that failed.
        /// </summary>
        bool needsReauthentication;

        public xTraceUzManager() : base()
        {
            XXTQFb0IK8ljZ3tfyDs.VbjPR1azf956s();
            baseUrl = pNmpSKBMMaWj2IKBTh6.GjBT6aGO3jj(161806);
            apiKey = "";
            tin = "";
            // Assigning through the client property stores the object in httpClient, and later
            // queries resolve against this base address.
            client = new HttpClient();
            client.BaseAddress = new Uri(baseUrl);
            // This calls ApiManager.Instance, so creating this manager may first create ApiManager
            // and log in. Any exception escapes Manager and leaves the static field null.
            ConfigureAuthentication();
        }

        public static xTraceUzManager Manager
        {
            get
            {
                if (manager == null)
                {
                    manager = new xTraceUzManager();
                }
                return manager;
            }
        }

        public HttpClient client { get => httpClient; internal set => httpClient = value; }

        
        public void ConfigureAuthentication()
        {
            var setiingsInfo = ApiManager.Instance.GET<xTraceSettingsResponse>(pNmpSKBMMaWj2IKBTh6.GjBT6aGO3jj(161890));

            string userId = AppStateManager.User.Id.ToString();
            // The key decrypts only with the current user's Id as passphrase, so settings fetched
            // under another user give a different result or fail here.
            apiKey = DotNet46CompatibleStringCrypt.Decrypt(setiingsInfo.apiKey, userId);
            tin = setiingsInfo.tin;

            // This replaces the previous key on the same client, so later posts use the new one.
            client.DefaultRequestHeaders.Authorization = new System.Net.Http.Headers.AuthenticationHeaderValue(pNmpSKBMMaWj2IKBTh6.GjBT6aGO3jj(141638), apiKey);
            needsReauthentication = false;
        }

        public xTraceResponseRootModel CheckStatusOnline(string markingCode)
        {
            var requestModel = new xTraceRequestModel();
            requestModel.codes = new List<string>();
            requestModel.codes.Add(markingCode);

            // The request that raised the flag is not retried; the next call reloads settings
            // before posting.
            if (needsReauthentication)
            {
                ConfigureAuthentication();
            }

            return Post(pNmpSKBMMaWj2IKBTh6.GjBT6aGO3jj(161958), requestModel);
        }

        private xTraceResponseRootModel Post(string query, xTraceRequestModel content)
        {
            var json = JsonConvert.SerializeObject(content);
            var payloadJson = new StringContent(json, Encoding.UTF8, pNmpSKBMMaWj2IKBTh6.GjBT6aGO3jj(21924));
            // Each call overwrites the same file with the latest request, and the reply file below
            // is written before the status check, so failed replies are kept as well.
            File.WriteAllText(pNmpSKBMMaWj2IKBTh6.GjBT6aGO3jj(161996), json);
            var result = client.PostAsync(query, payloadJson).Result;
            var responce = result.Content.ReadAsStringAsync().Result;
            File.WriteAllText(pNmpSKBMMaWj2IKBTh6.GjBT6aGO3jj(162066), responce);
            if (!result.IsSuccessStatusCode)
            {
                string message = string.Empty;
                // A failing reply is read as a JSON array of errors; only the first is shown, and
                // the raw reply is shown when it is not such an array or is empty.
                List<xTraceErrorResponseModel> errors = null;
                try
                {
                    errors = JsonConvert.DeserializeObject<List<xTraceErrorResponseModel>>(responce);
                }
                catch (JsonException)
                {
                }
                // Both markers are checked in turn, and the second one overwrites message, so if a
                // reply contains both, only the second text is shown.
                if(responce.Contains(pNmpSKBMMaWj2IKBTh6.GjBT6aGO3jj(162138)))
                {
                    message = pNmpSKBMMaWj2IKBTh6.GjBT6aGO3jj(162168) + Environment.NewLine;
                    needsReauthentication = true;
                }
                if (responce.Contains(pNmpSKBMMaWj2IKBTh6.GjBT6aGO3jj(162340)))
                {
                    message = pNmpSKBMMaWj2IKBTh6.GjBT6aGO3jj(162454) + Environment.NewLine;
                }
                // A reply of [null] also falls back to the raw reply, because of the null check on
                // the first element.
                string details = errors != null && errors.Count > 0 && errors[0] != null ? errors[0].ToCustomString(0, 5) : responce;
                // The exception text is the marker message, which may be empty, then a blank line,
                // then the details.
                throw new Exception(message + Environment.NewLine + details);
            }

            return JsonConvert.DeserializeObject<xTraceResponseRootModel>(responce);
        }

        public void Dispose()
        {
            client.CancelPendingRequests();
            client.Dispose();
            // Clearing the static field makes the next Manager read build a new client and fetch
            // settings again; ApiManager is left as it is.
            manager = null;
        }
    }
}
