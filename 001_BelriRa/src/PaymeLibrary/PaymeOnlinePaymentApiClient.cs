/*
 * Exposes receipt operations of a JSON-RPC payment API as blocking calls: create, pay, cancel,
 * check, get, list and set fiscal data. Each public method fills a request model and serializes it
 * with Json.NET into UTF-8 JSON. It posts that body to the single endpoint in Post_URL with a
 * no-cache header and an X-Auth header from getXauth; the method name set by each request model's
 * constructor selects the operation. The reply is then deserialized into the matching response
 * model. Only ReceiptsCreate turns an error reply into an exception; the other methods return the
 * model for the caller to inspect. All instances share one static HttpClient.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Net.Http.Headers;
using System.Text;
using System.Runtime.CompilerServices;
using System.Net.Http;
using System.IO;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json.Converters;
using PaymeLibrary.RequestModels;
using PaymeLibrary.ResponceModels;

namespace PaymeLibrary
{
    public class PaymeOnlinePaymentApiClient
    {
        /// <summary>
        /// Every public call replaces this with a fresh POST message, so it only ever holds the
        /// latest call's request.
        /// </summary>
        private  HttpRequestMessage request;
        /// <summary>
        /// Set once in the constructor; every method posts to this same endpoint and relies on the
        /// JSON method name to pick the operation.
        /// </summary>
        private  Uri Post_URL;
        /// <summary>
        /// Parses every reply except ReceiptsSetFiscalData's. A plain new JsonSerializer ignores
        /// any global JsonConvert.DefaultSettings, matches property names case-insensitively and
        /// skips unknown reply keys.
        /// </summary>
        private readonly JsonSerializer Payme_Serialaizer;
        /// <summary>
        /// Static, so all client instances share one connection pool; the static constructor
        /// assigns it before any instance exists.
        /// </summary>
        private static HttpClient HttpClient;
        /// <summary>
        /// Source of request ids whenever a caller passes requestId 0.
        /// </summary>
        private  Random random;
        /// <summary>
        /// merchantId and secretKey are read only by getXauth, which joins them into the X-Auth
        /// header of each request.
        /// </summary>
        private readonly string merchantId;
        private readonly string secretKey;

        /// <summary>
        /// Credentials are kept per instance and also copied into the static DataService fields.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public PaymeOnlinePaymentApiClient(string merchanId, string  secretKey)
        {
            // These static fields are overwritten on every construction, so the most recently
            // created client decides their values.
            DataService.MerchantId = merchanId;
            DataService.SecretKey = secretKey;
            this.merchantId = merchanId;
            this.secretKey = secretKey;

            Payme_Serialaizer = new JsonSerializer();
            // The static constructor has already run by now, so this check finds the shared client
            // set and creates no second one.
            if(HttpClient==null)
                HttpClient = new HttpClient();

            // Every method posts here; this line alone decides where all requests go.
            Post_URL = new Uri("http://127.0.0.1:21830");

            // Seeded per instance and used only to draw request ids.
            random = new Random();
        }

      

        /// <summary>
        /// Creates a receipt for AmmountTiyn and returns only the receipt wrapper holding its _id.
        /// A null Items is sent as a JSON null item list, and order_id is always the literal text
        /// order_id. With requestId 0 the id is random from 1 to int.MaxValue - 1, because
        /// Random.Next excludes its upper bound; any other value is sent as given.
        /// detail.receipt_type is never set, so it goes out as 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ReceiptsCreateResponceReceipt ReceiptsCreate(long AmmountTiyn,
            List<ReceiptsCreateDetailItem> Items=null,
            int requestId=0) 
        {
            // method comes from the request model's constructor; no jsonrpc field is sent.
            StringContent StringContent =
            new StringContent(
                JsonConvert.SerializeObject(
                    new ReceiptsCreateRequestModel
                    {
                        id = requestId==0? random.Next(1, int.MaxValue): requestId,
                        @params = new ReceiptsCreateParamsModel
                        {
                            amount = AmmountTiyn,
                            account = new Account 
                            {
                                order_id= "order_id"
                            },
                            detail = new ReceiptsCreateDetail 
                            {
                                items = Items
                            }
                        }
                    }),
                    Encoding.UTF8,
                    "application/json");

            //--- Создаем запрос и устанавливаем у него config
            request = new HttpRequestMessage(HttpMethod.Post, Post_URL);
            // The JSON body built above becomes the message content and carries the
            // application/json content type.
            request.Content = StringContent;
            // The message is new, so this starts from an empty header set; CacheControl and X-Auth
            // become its only request headers.
            request.Headers.Clear();


            //--- Указываем, что кэшировать содержимое запроса не нужно
            request.Headers.CacheControl = new CacheControlHeaderValue()
            {
                NoCache = true
            };
            // Header value is "merchantId:secretKey" from this instance's credentials.
            request.Headers.Add("X-Auth", getXauth());

            //---  отправляем Post запрос



            //----- делаем запрос
            StreamReader responceStreamReader = new StreamReader(
                HttpClient
                .SendAsync(request)
                .GetAwaiter()
                .GetResult()
                .Content
                .ReadAsStreamAsync()
                .GetAwaiter()
                .GetResult());



            // Reads straight from the response stream without checking the HTTP status.
            // Case-insensitive matching fills Result and Error from the lowercase result and error
            // keys.
            ReceiptsCreateResponceModel ReceiptsCreateResponceModel = 
                        Payme_Serialaizer
                        .Deserialize<ReceiptsCreateResponceModel>(new JsonTextReader(responceStreamReader));
            // Either condition alone rejects the reply, so a reply that carries both a result and
            // an error still throws.
            if (ReceiptsCreateResponceModel.Result == null 
                || ReceiptsCreateResponceModel.Error!=null)
            {
                // message is the error text; a ru, uz and en object arrives as its JSON text.
                throw new Exception("Payme. ReceiptsCreate: "+ReceiptsCreateResponceModel.Error.message);
            }

            // Only _id is mapped from the receipt; Receipt is null if the result object had no
            // receipt key.
            return ReceiptsCreateResponceModel.Result.Receipt;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private string getXauth()    
        {
            // For merchantId m1 and secretKey k1 this yields m1:k1; neither part is encoded.
            return merchantId + ":" + secretKey;
        }

        /// <summary>
        /// Pays receipt id with a card token and returns the reply model without raising on an
        /// error reply, so callers must check its error member. payer is never set and is
        /// serialized as null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ReceiptsPayResponceModel ReceiptsPay(string id, string token, 
            int requestId = 0) 
        {
            // The request id follows the same rule as in ReceiptsCreate: 0 draws a random id, and
            // any other value is used as given.
            StringContent StringContent =
            new StringContent(
                JsonConvert.SerializeObject(
                    new ReceiptsPayRequestModel
                    {
                        id = requestId == 0 ? random.Next(1, int.MaxValue) : requestId,
                        @params = new ReceiptsPayParams
                        {
                            id= id,
                            token= token,
                        }
                    })
                    ,Encoding.UTF8,
                    "application/json");

            //--- Создаем запрос и устанавливаем у него config
            request = new HttpRequestMessage(HttpMethod.Post, Post_URL);
            request.Content = StringContent;
            request.Headers.Clear();


            //--- Указываем, что кэшировать содержимое запроса не нужно
            request.Headers.CacheControl = new CacheControlHeaderValue()
            {
                NoCache = true
            };
            request.Headers.Add("X-Auth", getXauth());

            //---  отправляем Post запрос



            //----- делаем запрос
            StreamReader responceStreamReader = new StreamReader(HttpClient
                .SendAsync(request)
                .GetAwaiter()
                .GetResult()
                .Content
                .ReadAsStreamAsync()
                .GetAwaiter()
                .GetResult());

           // GetAwaiter().GetResult() rethrows a failed send or read as its original exception
           // rather than an AggregateException; the body is parsed whatever the HTTP status is.
           return Payme_Serialaizer
                .Deserialize<ReceiptsPayResponceModel>(new JsonTextReader(responceStreamReader));
            

        }

        /// <summary>
        /// Cancels receipt id and returns the reply model as parsed, with no error check.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ReceiptsCancelResponceModel ReceiptsCancel(string id,  int requestId = 0)
        {
            StringContent StringContent = new StringContent(
                JsonConvert.SerializeObject(
                    new ReceiptsCancelRequestModel
                    {
                        id = requestId == 0 ? random.Next(1, int.MaxValue) : requestId,
                        @params = new ReceiptsCancelParamsModel
                        {
                            id = id
                        }
                    }),
                    Encoding.UTF8,
                    "application/json");

            //--- Создаем запрос и устанавливаем у него config
            request = new HttpRequestMessage(HttpMethod.Post, Post_URL);
            request.Content = StringContent;
            request.Headers.Clear();


            //--- Указываем, что кэшировать содержимое запроса не нужно
            request.Headers.CacheControl = new CacheControlHeaderValue()
            {
                NoCache = true
            };
            request.Headers.Add("X-Auth", getXauth());

            //---  отправляем Post запрос



            //----- делаем запрос
            var responceMessage = HttpClient
                .SendAsync(request)
                .Result;
                
            // Both waits here use .Result, so a failed send or read surfaces as an
            // AggregateException that wraps the real error, unlike in ReceiptsCreate and
            // ReceiptsPay.
            StreamReader responceStreamReader = new StreamReader(responceMessage.Content
                .ReadAsStreamAsync()
                .Result);
               
            return Payme_Serialaizer
                .Deserialize<ReceiptsCancelResponceModel>(new JsonTextReader(responceStreamReader));
        }

        /// <summary>
        /// Asks for the state of receipt id; the reply carries only an integer state under result.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ReceiptsChekResponceModel ReceiptsChek(string id, int requestId = 0)
        {
            StringContent StringContent = new StringContent(
               JsonConvert.SerializeObject(
                   new ReceiptsChekRequestModel
                   {
                       id = requestId == 0 ? random.Next(1, int.MaxValue) : requestId,
                       @params = new ReceiptsChekParamsModel
                       {
                           id = id
                       },
                   }),
                   Encoding.UTF8,
                   "application/json");

            //--- Создаем запрос и устанавливаем у него config
            request = new HttpRequestMessage(HttpMethod.Post, Post_URL);
            request.Content = StringContent;
            request.Headers.Clear();


            //--- Указываем, что кэшировать содержимое запроса не нужно
            request.Headers.CacheControl = new CacheControlHeaderValue()
            {
                NoCache = true
            };
            request.Headers.Add("X-Auth", getXauth());

            //---  отправляем Post запрос



            //----- делаем запрос
            var responceMessage = HttpClient
                .SendAsync(request)
                .Result;

            StreamReader responceStreamReader = new StreamReader(responceMessage.Content
                .ReadAsStreamAsync()
                .Result);

            // ReceiptsChekResponceModel has no error member, so an error reply parses into a model
            // whose result is null.
            return Payme_Serialaizer
                .Deserialize<ReceiptsChekResponceModel>(new JsonTextReader(responceStreamReader));
        }
        
        /// <summary>
        /// Fetches receipt id with the same send and parse steps as ReceiptsChek; its reply model
        /// likewise has no error member.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ReceiptsGetResponceModel ReceiptsGet(string id,  int requestId = 0)
        {
            StringContent StringContent = new StringContent(
                JsonConvert.SerializeObject(
                    new ReceiptsGetRequestModel
                    {
                        id = requestId == 0 ? random.Next(1, int.MaxValue) : requestId,
                        @params = new ReceiptsGetParamsModel
                        {
                           id=id
                        },
                    }),
                    Encoding.UTF8,
                    "application/json");

            //--- Создаем запрос и устанавливаем у него config
            request = new HttpRequestMessage(HttpMethod.Post, Post_URL);
            request.Content = StringContent;
            request.Headers.Clear();


            //--- Указываем, что кэшировать содержимое запроса не нужно
            request.Headers.CacheControl = new CacheControlHeaderValue()
            {
                NoCache = true
            };
            request.Headers.Add("X-Auth", getXauth());

            //---  отправляем Post запрос



            //----- делаем запрос
            var responceMessage = HttpClient
                .SendAsync(request)
                .Result;

            StreamReader responceStreamReader = new StreamReader(responceMessage.Content
                .ReadAsStreamAsync()
                .Result);

            return Payme_Serialaizer
                .Deserialize<ReceiptsGetResponceModel>(new JsonTextReader(responceStreamReader));
        }
        
        /// <summary>
        /// Lists receipts between from and to, skipping offset entries and asking for count of
        /// them, 50 by default. All four values go out unchanged: for example, offset 100 with
        /// count 50 asks for the third page of 50.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ReceiptsGetAllResponceModel ReceiptsGetAll(long from, long to, int offset, int count=50, int requestId = 0)
        {
            StringContent StringContent = new StringContent(
                JsonConvert.SerializeObject(
                    new ReceiptsGetAllRequestModel
                    {
                        id = requestId == 0 ? random.Next(1, int.MaxValue) : requestId,
                        @params = new ReceiptsGetAllParamsModel
                        {
                            count=count,
                            from=from,
                            offset=offset,
                            to=to
                           

                        },
                    }),
                    Encoding.UTF8,
                    "application/json");

            //--- Создаем запрос и устанавливаем у него config
            request = new HttpRequestMessage(HttpMethod.Post, Post_URL);
            request.Content = StringContent;
            request.Headers.Clear();


            //--- Указываем, что кэшировать содержимое запроса не нужно
            request.Headers.CacheControl = new CacheControlHeaderValue()
            {
                NoCache = true
            };
            request.Headers.Add("X-Auth", getXauth());

            //---  отправляем Post запрос



            //----- делаем запрос
            var responceMessage = HttpClient
                .SendAsync(request)
                .Result;

            StreamReader responceStreamReader = new StreamReader(responceMessage.Content
                .ReadAsStreamAsync()
                .Result);

            // result is null when the reply carries an error instead of a list.
            return Payme_Serialaizer
                .Deserialize<ReceiptsGetAllResponceModel>(new JsonTextReader(responceStreamReader));
        }

        /// <summary>
        /// Reports fiscal data for receipt paymeReceptId. virtualFiskalModuleId is sent as
        /// fiscal_data.receipt_id and qr_code_url is sent as given; omitted optional strings go out
        /// as JSON null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ReceiptsSetFiscalDataResponceModel ReceiptsSetFiscalData(string paymeReceptId, 
            int virtualFiskalModuleId, 
            string qr_code_url, 
            int? status_code= null, 
            string message=null,
            string terminal_id=null,
            string date = null,
            string fiscal_sign=null,
            int requestId=0)
        {
            // An automatic id here comes only from 1 to 9999. A null status_code becomes 0 through
            // GetValueOrDefault, so omitting it sends status_code 0.
            StringContent StringContent = new StringContent(
                JsonConvert.SerializeObject(
                    new ReceiptsSetFiscalDataRequestModel
                    {
                        id = requestId == 0 ? random.Next(1, 10000) : requestId,
                        @params = new ReceiptsSetFiscalDataParams()
                        {
                            id=paymeReceptId,
                            fiscal_data=new ReceiptsSetFiscalDataRequestFiscalData()
                            {
                                date = date,
                                fiscal_sign=fiscal_sign,
                                message=message,
                                qr_code_url=qr_code_url,
                                receipt_id=virtualFiskalModuleId,
                                terminal_id=terminal_id,
                                status_code = status_code.GetValueOrDefault()
                            }
                        }
                    }),
                    Encoding.UTF8,
                    "application/json");

            //--- Создаем запрос и устанавливаем у него config
            request = new HttpRequestMessage(HttpMethod.Post, Post_URL);
            request.Content = StringContent;
            request.Headers.Clear();


            //--- Указываем, что кэшировать содержимое запроса не нужно
            request.Headers.CacheControl = new CacheControlHeaderValue()
            {
                NoCache = true
            };
            request.Headers.Add("X-Auth", getXauth());

            //---  отправляем Post запрос



            //----- делаем запрос
            var responceMessage = HttpClient
                .SendAsync(request)
                .Result;


           
            // Buffers the whole body as a string and parses it with JsonConvert, so any global
            // JsonConvert.DefaultSettings apply to this reply but not to the others.
            return JsonConvert.DeserializeObject<ReceiptsSetFiscalDataResponceModel>(responceMessage.Content.ReadAsStringAsync().Result);
        }

        /// <summary>
        /// Runs once, before the first instance is built or any static member is used, so the
        /// shared HttpClient exists before any instance constructor checks it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static PaymeOnlinePaymentApiClient()
        {
            HttpClient = new HttpClient();
        }
    }
}
