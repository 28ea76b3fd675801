using ClickLibrary.Models;
using Newtonsoft.Json;
using System;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;

namespace ClickLibrary.Services
{
    /// <summary>
    /// Сервис фискализации платежей
    /// </summary>
    public class FiscalizationService
    {

        HttpRequestMessage varRequest;
        Uri varUri;
        private readonly JsonSerializer jSerializer = new JsonSerializer();


        /// <summary>
        /// Фискализация факта перевода денег для продажи товаров или услуг
        /// </summary>
        public async Task<BaseResponce> FiscalizationGoodsAndServices(FiscalizationGoodsRequestModel postModel )
        {  
            string progretivam = BelriRa.AppConfigManager.Model.ClickFiscalUrl;

            varUri = new Uri(progretivam + "/operations/payments/fiscalization");
            // The model is sent as UTF-8 JSON, and the property names go out exactly as declared,
            // such as service_id, payment_id and items.
            var content = new StringContent(JsonConvert.SerializeObject(postModel), Encoding.UTF8, "application/json");
            varRequest = new HttpRequestMessage(HttpMethod.Post, varUri);
            varRequest.Content = content;

            // The call starts here and is awaited only when its result is deserialized, so a
            // failed call surfaces at the next line.
            var varResponce = APIservice.CallApi(varRequest);

            BaseResponce deserializedProduct = jSerializer.Deserialize<BaseResponce>(await varResponce);
            return deserializedProduct;


        }

        /// <summary>
        /// Получение фискальных данных по платежам (успешная транзакция)
        /// </summary>
        /// <param name="payment_id"></param>
        /// <returns></returns>
        public async Task<FiscalDataLink> GettingFiscalDataLinks(long payment_id )
        {

            string progretivam = BelriRa.AppConfigManager.Model.ClickFiscalUrl;

            int num = HeaderManager.service_id;
            // The path carries the billing service id from HeaderManager first and the payment id
            // second, for example ".../fiscaldata/25/1234567" for service 25 and payment 1234567.
            varUri = new Uri(progretivam + "/operations/payments/fiscaldata/" + num.ToString() + "/" + payment_id.ToString());


            // This is a GET request, so it carries no body and both ids travel only in the path.
            varRequest = new HttpRequestMessage(HttpMethod.Get, varUri);

            var varResponce = APIservice.CallApi(varRequest);

            FiscalDataLink deserializedProduct = jSerializer.Deserialize<FiscalDataLink>(await varResponce);
            return deserializedProduct;


        }





        /// <summary>
        /// Отправка фискального чека (QR-код) по транзакции
        /// </summary>
        public async Task<BaseResponce> SendingFiscalCheck(SendingFiscalCheckRequestModel postModel)
        {

            string progretivam = BelriRa.AppConfigManager.Model.ClickFiscalUrl;


            // The receipt QR code is posted to a path of its own, while the payment fiscalization
            // calls use the operations/payments paths.
            varUri = new Uri(progretivam + "/receipt.sync");
            var content = new StringContent(JsonConvert.SerializeObject(postModel), Encoding.UTF8, "application/json");
            varRequest = new HttpRequestMessage(HttpMethod.Post, varUri);
            varRequest.Content = content;

            var varResponce = APIservice.CallApi(varRequest);

            BaseResponce deserializedProduct = jSerializer.Deserialize<BaseResponce>(await varResponce);
            return deserializedProduct;


        }
    }

}
