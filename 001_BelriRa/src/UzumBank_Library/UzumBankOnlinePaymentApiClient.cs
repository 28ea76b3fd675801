/*
 * Wraps a JSON-over-HTTPS payment API: the constructor stores merchant settings in the static
 * UzumBankDataService, and each public method builds a request model, posts it to a URL made from
 * UrlData constants and deserializes the JSON reply. Every request carries an Authorization header
 * from CreateAuthorizationhash, which signs a fresh millisecond timestamp with SHA-1 over that
 * timestamp plus the secret key. Calls block on async results, and CheckPaymentStatus alone uses
 * HttpWebRequest rather than the shared static HttpClient.
 */
using Newtonsoft.Json;
using System;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Security.Cryptography;
using System.Text;
using UzumBank_Library.RequestModels;
using UzumBank_Library.ResponceModels;

namespace UzumBank_Library
{
    public class UzumBankOnlinePaymentApiClient
    {
        private readonly JsonSerializer serializer;

        /// <summary>
        /// Static, so one HttpClient and its connections are shared by every instance of this
        /// class.
        /// </summary>
        private static HttpClient client = new HttpClient();

        /// <summary>
        /// Each sending method replaces this request and apiAdress with its own before sending, so
        /// they only ever hold the most recent call.
        /// </summary>
        private HttpRequestMessage request;

        private Uri apiAdress;

        /// <summary>
        ///  Конструктор, который сохраняет данные мерчанта
        /// </summary>
        public UzumBankOnlinePaymentApiClient(string MerchandId, string MerchantServiceUserId, long MerchanrServiceId, string MerchantSecretKey)
        {
            // These settings are static, so constructing a second client with other values changes
            // them for every existing instance too.
            UzumBankDataService.MerchandId = MerchandId;
            UzumBankDataService.MerchanrServiceId = MerchanrServiceId;
            UzumBankDataService.MerchantSecretKey = MerchantSecretKey;
            UzumBankDataService.MerchantServiceUserId = MerchantServiceUserId;
            serializer = new JsonSerializer();

            if (client == null)
                client = new HttpClient();
        }

        /// <summary>
        /// Инициация одностадийной оплаты
        /// с подтверждением в Devices.
        /// payment_type: qr_pass
        /// </summary>
        /// <param name="amountTiyn">Сумма товаров, отрегулированная с учетом фиксированного курса в тийинах</param>
        /// <param name="otp_data">Код подтверждения</param>
        /// <param name="transaction_id">1-20 цифр.Уникальный 20-20 цифр (Префикс + service_id + выручка + код кассы + incremental id). Если вы не хотите использовать эту схему, то можно генерировать уникальный идентификатор транзакции как вам удобно. Неуникальный транзакция_id приведет к ошибке</param>
        /// <param name="cashbox_code">Код кассы</param>
        public PaymentResponceModel PaymentQRPass(long amountTiyn, string otp_data, string transaction_id = null, string cashbox_code = null)
        {
            var payment = new PaymentRequestModel();
            payment.amount = amountTiyn;
            payment.otp_data = otp_data;
            payment.cashbox_code = cashbox_code;
            payment.transaction_id = transaction_id;
            payment.service_id = UzumBankDataService.MerchanrServiceId;
            apiAdress = new Uri(UrlData.BAZA_ADRESS_HTTPS + UrlData.INITIATE_ONE_STEP_PAYMENT);
            var content = new StringContent(JsonConvert.SerializeObject(payment), Encoding.UTF8,
                "application/json");
            request = new HttpRequestMessage(HttpMethod.Post, apiAdress);
            request.Content = content;
            // The new message has no headers yet, so Clear leaves it empty before User-Agent and
            // Authorization are added.
            request.Headers.Clear();
            request.Headers.Add("User-Agent", "application/json");
            // TryAddWithoutValidation lets the colon-separated user:sign:timestamp value through
            // without header format parsing.
            request.Headers.TryAddWithoutValidation("Authorization", CreateAuthorizationhash());
            // Blocking on Result makes the call synchronous; the body is read as text so it can be
            // quoted in the error below.
            var response = client.SendAsync(request).Result.Content.ReadAsStringAsync();
            var result = JsonConvert.DeserializeObject<PaymentResponceModel>(response.Result);
            // DeserializeObject returns null for an empty body or the literal null, and the raw
            // body is then put into the exception message.
            if (result == null)
            {
                throw new Exception("Не удалась оплата покупки после" + response.Result);
            }

            return result;
        }

        public PaymentStatusResponceModel CheckPaymentStatus(string payment_id)
        {
            // Unlike the other calls, this one builds an HttpWebRequest and writes the JSON body
            // directly to its request stream.
            var httpWebRequest = (HttpWebRequest)WebRequest.Create(UrlData.BAZA_ADRESS_HTTPS + UrlData.CHECK_PAYMENT_STATUS);
            httpWebRequest.Headers.Add("Authorization", CreateAuthorizationhash());
            httpWebRequest.ContentType = "application/json";
            httpWebRequest.Method = "POST";
            var serviceType = httpWebRequest.GetType();
            // Reflection reaches the request's ServicePoint and sets its non-public useConnect
            // field to false before any body is written.
            var serviceObject = serviceType.GetProperty("ServicePoint", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance).GetValue(httpWebRequest);
            var useConnectObject = serviceObject.GetType().GetField("useConnect", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
            useConnectObject.SetValue(serviceObject, false);

            string json = JsonConvert.SerializeObject(new PaymentStatusRequesModel { payment_id = payment_id, service_id = UzumBankDataService.MerchanrServiceId });
            using (StreamWriter streamWriter = new StreamWriter(httpWebRequest.GetRequestStream()))
            {
                streamWriter.Write(json);
            }

            // GetResponse blocks, and the reply stream is deserialized straight into the status
            // model without first being read as a string.
            var httpResponse = (HttpWebResponse)httpWebRequest.GetResponse();
            using (StreamReader streamReader = new StreamReader(httpResponse.GetResponseStream()))
            {
                return serializer.Deserialize<PaymentStatusResponceModel>(new JsonTextReader(streamReader));
            }
        }

        /// <summary>
        /// Отмена тразакций
        /// </summary>
        /// <param name="payment_id">20-20 цифры. Уникальное значение, созданное UZUM банком. Получено при успешном платеже</param>
        public CancelPaymentResponceModel CancelPayment(string payment_id)
        {
            var payment = new CanselPaymentRequestModel();
            payment.payment_id = payment_id;
            payment.service_id = UzumBankDataService.MerchanrServiceId;
            apiAdress = new Uri(UrlData.BAZA_ADRESS_HTTPS + UrlData.PAYMENT_CANCEL);
            var content = new StringContent(JsonConvert.SerializeObject(payment), Encoding.UTF8,
                "application/json");
            request = new HttpRequestMessage(HttpMethod.Post, apiAdress);
            request.Content = content;
            request.Headers.Clear();
            request.Headers.Add("User-Agent", "application/json");
            request.Headers.TryAddWithoutValidation("Authorization", CreateAuthorizationhash());
            // The reply stream goes straight to the JsonSerializer, so an empty body gives a null
            // model instead of an exception.
            var response = new System.IO.StreamReader(client.SendAsync(request).Result.Content.ReadAsStreamAsync().Result);
            return serializer.Deserialize<CancelPaymentResponceModel>(new JsonTextReader(response));
        }

        public CancelPaymentResponceModel CancelPaymentPartial(string payment_id, long amountTiyn)
        {
            var payment = new CancelPaymentPartialRequestModel();
            payment.payment_id = payment_id;
            payment.amount = amountTiyn;
            apiAdress = new Uri(UrlData.BAZA_ADRESS_HTTPS + UrlData.PAYMENT_CANCEL_PARTIAL);
            var content = new StringContent(JsonConvert.SerializeObject(payment), Encoding.UTF8,
                "application/json");
            request = new HttpRequestMessage(HttpMethod.Post, apiAdress);
            request.Content = content;
            request.Headers.Clear();
            request.Headers.Add("User-Agent", "application/json");
            request.Headers.TryAddWithoutValidation("Authorization", CreateAuthorizationhash());
            var response = new System.IO.StreamReader(client.SendAsync(request).Result.Content.ReadAsStreamAsync().Result);
            return serializer.Deserialize<CancelPaymentResponceModel>(new JsonTextReader(response));
        }

        public SendFiskalDataWithoutBearerResponce SendFiskalDataWithoutBearer(string payment_id, string qrCodeUrl)
        {
            var query = new SendingFiscalCheckRequestModel();
            query.payment_id = payment_id;
            query.fiscal_url = qrCodeUrl;
            apiAdress = new Uri(UrlData.BAZA_ADRESS_HTTPS + UrlData.SEND_FISKAL_DATA_WITHOUT_BEARER);
            var content = new StringContent(JsonConvert.SerializeObject(query), Encoding.UTF8,
                "application/json");
            request = new HttpRequestMessage(HttpMethod.Post, apiAdress);
            request.Content = content;
            request.Headers.Clear();
            request.Headers.Add("User-Agent", "application/json");
            request.Headers.TryAddWithoutValidation("Authorization", CreateAuthorizationhash());
            // GetAwaiter().GetResult() blocks like Result but rethrows the original exception
            // instead of wrapping it in AggregateException.
            var response = new System.IO.StreamReader((client.SendAsync(request).GetAwaiter().GetResult().Content.ReadAsStreamAsync()).GetAwaiter().GetResult());
            return serializer.Deserialize<SendFiskalDataWithoutBearerResponce>(new JsonTextReader(response));
        }

        private string CreateAuthorizationhash()
        {
            // DateTime.Now is converted through its local offset, so the value is Unix
            // milliseconds regardless of the machine's time zone.
            var timestemp = (new DateTimeOffset(DateTime.Now).ToUnixTimeMilliseconds()).ToString();
            // The signature covers the timestamp string followed directly by the secret key, with
            // no separator between them.
            var sign = ComputeSha1Hash(timestemp + UzumBankDataService.MerchantSecretKey);
            // Result has the form userId:sign:timestamp, where sign is 40 hex characters and
            // timestamp is the same string that was hashed.
            return UzumBankDataService.MerchantServiceUserId + ":" + sign + ":" + timestemp;
        }

        private string ComputeSha1Hash(string rawData)
        {
            SHA1 sha1 = SHA1.Create();
            // ASCII encoding turns any non-ASCII character in the timestamp or key into '?' before
            // hashing.
            sha1.ComputeHash(Encoding.ASCII.GetBytes(rawData));

            // Hash is filled by the ComputeHash call above, so this empty-string branch is reached
            // only if that property is still null.
            if (sha1.Hash == null)
                return string.Empty;
            var data = sha1.Hash;
            StringBuilder sBuilder = new StringBuilder();
            foreach (var t in data)
            {
                // Each of the 20 hash bytes becomes two lowercase hex digits, for example 0x0A
                // gives "0a", for 40 characters in all.
                sBuilder.Append(t.ToString("x2"));
            }

            return sBuilder.ToString();
        }
    }
}
