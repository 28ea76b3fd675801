/*
 * Wraps six calls to a payment HTTP API. Each method resolves a relative path against
 * HeaderManager.BaseAddress and builds an HttpRequestMessage with a JSON body or no body. It
 * passes the message to APIservice.CallApi and reads the returned JsonTextReader into a response
 * model with the shared serializer. The request and requestUri fields are overwritten by every
 * call and hold only the most recent call's values.
 */
using ClickLibrary.Models;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;

namespace ClickLibrary.Services
{
    public class ClickPassService
    {
        private HttpRequestMessage request;
        private Uri requestUri;
        /// <summary>
        /// Created once with default Newtonsoft settings and reused by every method to deserialize
        /// responses.
        /// </summary>
        private readonly JsonSerializer serializer;

        public ClickPassService()
        {
            serializer = new JsonSerializer();
        }
        public async Task<PaymentResponceModel> PaymentClickPass(PaymentRequestModel postModel)
        {
            // The relative path is resolved by System.Uri rules, so a BaseAddress path that does
            // not end in '/' has its last segment replaced.
            requestUri = new Uri(HeaderManager.BaseAddress, "api/v1/create_payment");
            // The model is serialized with JsonConvert defaults, not with the serializer field,
            // and sent as UTF-8 with an application/json content type.
            var postData = new StringContent(JsonConvert.SerializeObject(postModel), Encoding.UTF8, "application/json");
            request = new HttpRequestMessage(HttpMethod.Post, requestUri);
            request.Content = postData;
            // CallApi yields a reader over the response body, which Deserialize consumes directly
            // without building an intermediate string.
            JsonTextReader jsonReader = await APIservice.CallApi(request);
            var responce = serializer.Deserialize<PaymentResponceModel>(jsonReader);
            return responce;
        }

        public async Task<PaymentStatusResponceModel> CheckPaymentStatus(long payment_id)
        {
            // The payment_id goes in the query string, and HeaderManager.merchant_user_id selects the operator
            // in the path.
            requestUri = new Uri(HeaderManager.BaseAddress, "api/v1/operators/" + HeaderManager.merchant_user_id + "/status_payment_check?payment_id=" + payment_id.ToString());
            request = new HttpRequestMessage(HttpMethod.Get, requestUri);
            JsonTextReader jsonReader = await APIservice.CallApi(request);
            var responce = serializer.Deserialize<PaymentStatusResponceModel>(jsonReader);
            return responce;
        }

        public async Task<CancelPaymentResponceModel> CancelPayment(long payment_id)
        {
            // Same URL shape as the status check, but sent as DELETE; for example payment_id 42
            // gives "status_payment_cancel?payment_id=42".
            requestUri = new Uri(HeaderManager.BaseAddress, "api/v1/operators/" + HeaderManager.merchant_user_id + "/status_payment_cancel?payment_id=" + payment_id.ToString());
            request = new HttpRequestMessage(HttpMethod.Delete, requestUri);
            JsonTextReader jsonReader = await APIservice.CallApi(request);
            var responce = serializer.Deserialize<CancelPaymentResponceModel>(jsonReader);
            return responce;
        }
        public async Task<BaseResponce> EnablingConfirmationMode()
        {
            // Enabling and disabling share this URL and send no body; only the HTTP method
            // differs, PUT here and DELETE below.
            requestUri = new Uri(HeaderManager.BaseAddress, "api/v1/operator/" + HeaderManager.merchant_user_id);
            request = new HttpRequestMessage(HttpMethod.Put, requestUri);
            JsonTextReader jsonReader = await APIservice.CallApi(request);
            var responce = serializer.Deserialize<BaseResponce>(jsonReader);
            return responce;
        }
        public async Task<BaseResponce> DisablingConfirmationMode()
        {
            requestUri = new Uri(HeaderManager.BaseAddress, "api/v1/operator/" + HeaderManager.merchant_user_id);
            request = new HttpRequestMessage(HttpMethod.Delete, requestUri);
            JsonTextReader jsonReader = await APIservice.CallApi(request);
            var responce = serializer.Deserialize<BaseResponce>(jsonReader);
            return responce;
        }

        public async Task<BaseResponce> ConfirmPayment(ConfirmPaymentRequestModel postModel)
        {
            // Posts the confirmation model to the receipts path and reads only the base response
            // fields back.
            requestUri = new Uri(HeaderManager.BaseAddress, "api/v1/receipts");
            var postData = new StringContent(JsonConvert.SerializeObject(postModel), Encoding.UTF8, "application/json");
            request = new HttpRequestMessage(HttpMethod.Post, requestUri);
            request.Content = postData;
            JsonTextReader jsonReader = await APIservice.CallApi(request);
            var responce = serializer.Deserialize<BaseResponce>(jsonReader);
            return responce;
        }
    }
}
