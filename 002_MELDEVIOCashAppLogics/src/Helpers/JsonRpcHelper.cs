using MELDEVIO.CashApp.Logics.Models.JsonRpc.Response;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Net.Http;
using System.Text;

namespace MELDEVIO.CashApp.Logics.Helpers
{
    /// <summary>
    /// Posts one JSON-RPC 2.0 call to the fiscal module and reads its reply.
    /// </summary>
    internal static class JsonRpcHelper
    {
        static readonly HttpClient client = new HttpClient();

        /// <summary>
        /// Blocks until the module answers. An error object in the reply is passed to
        /// ErrorHelper, which throws with the user's message; otherwise the reply is read as T.
        /// </summary>
        internal static T Post<T>(string rpcAddress, string method, object parameters)
        {
            var request = JsonConvert.SerializeObject(new { jsonrpc = "2.0", id = 1, method, @params = parameters },
                new JsonSerializerSettings { NullValueHandling = NullValueHandling.Ignore });

            var answer = client.PostAsync(rpcAddress, new StringContent(request, Encoding.UTF8, "application/json")).Result;

            // Dates stay text, as the models keep them.
            var reply = JsonConvert.DeserializeObject<JObject>(answer.Content.ReadAsStringAsync().Result,
                new JsonSerializerSettings { DateParseHandling = DateParseHandling.None });

            if (reply["error"] is JObject error)
                ErrorHelper.OnError(error.ToObject<ResponseError>());

            return reply.ToObject<T>();
        }
    }
}
