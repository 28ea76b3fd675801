using ClickLibrary.Models;
using ClickLibrary.Services;
using System;
using System.Threading.Tasks;

namespace ClickLibrary
{
    public class ClickOnlinePaymentApiClient
    {
        private ClickPassService _clickPassService;
        private FiscalizationService _fiscalizationService;

        /// <summary>
        /// Must run before any call below, since every request reads service_id and credentials
        /// from HeaderManager.
        /// </summary>
        public ClickOnlinePaymentApiClient(string merchant_id, string merchant_user_id, string secret_key, int service_id)  // конструктор 
        {
            // Credentials are written to static HeaderManager fields, so a later client instance
            // overwrites them for every existing instance.
            HeaderManager.merchant_id = merchant_id;
            HeaderManager.merchant_user_id = merchant_user_id;
            HeaderManager.secret_key = secret_key;
            HeaderManager.service_id = service_id;

            _clickPassService = new ClickPassService();
            _fiscalizationService = new FiscalizationService();
        }

        /// <summary>
        /// Метод позволяет произвести списание денежных средств с карты плательщика по одноразовому коду.
        /// </summary>
        /// <returns> Json </returns>
        public PaymentResponceModel PaymentWithClickPass(decimal amount, string otp_data, string cashbox_code = "KASSA-1", string transaction_id = "12345")
        {
            // Amounts below 1000 are rejected before any request is built, so no service call is
            // made for them; 1000 itself passes.
            if (amount < 1000)
                throw new Exception("Сумма платежа не может быть меньше 1000 сум");

            // Both checks must hold: exactly 18 characters, and the whole string parses as a long.
            // A null otp_data throws NullReferenceException here instead of the message below.
            if (otp_data.Length != 18 || ! long.TryParse(otp_data, out _))
                throw new Exception("Длина otp_data должен быть 18-знаков.");

            var payment_request = new PaymentRequestModel
            {
                amount = amount,
                otp_data = otp_data,
                service_id = HeaderManager.service_id,
                cashbox_code = cashbox_code,
                transaction_id = transaction_id
            };

            // Blocks on .Result, so the caller's thread waits for the service; a failure inside
            // the task surfaces as AggregateException, not as the original exception. The call runs
            // off the caller's context, whose UI thread would otherwise wait on its own awaits.
            var responce = Task.Run(() => _clickPassService.PaymentClickPass(payment_request)).Result;

            // Any non-zero error_code becomes an exception carrying code and note, so callers only
            // ever get back responses with error_code 0.
            if(responce.error_code != 0)
                throw new Exception($"{responce.error_code} - {responce.error_note}");

            return responce;
        }

        /// <summary>
        /// Метод возвращает информацию о текущем статусе платежа.
        /// </summary>
        /// <returns> Json </returns>
        public async Task<PaymentStatusResponceModel> CheckPaymentStatus(long payment_id)
        {
            // Unlike PaymentWithClickPass, the response here is returned without checking
            // error_code.
            return await _clickPassService.CheckPaymentStatus(payment_id);
        }

        /// <summary>
        /// Отменяет ранее успешно созданный платеж.
        /// </summary>
        /// <returns> Json </returns>
        public async Task<CancelPaymentResponceModel> CancelPayment(long payment_id)
        {
            return await _clickPassService.CancelPayment(payment_id);
        }

        /// <summary>
        /// Подтверждает холдированный платеж 
        /// </summary>
        /// <returns> Json </returns>
        public async Task<BaseResponce> ConfirmPayment(long payment_id)
        {
            // service_id is taken from HeaderManager at call time, not from this instance.
            var confirm_payment_request = new ConfirmPaymentRequestModel
            {
                payment_id = payment_id,
                service_id = HeaderManager.service_id
            };

            return await _clickPassService.ConfirmPayment(confirm_payment_request);
        }

        /// <summary>
        /// Включает режим холдирования платежей.
        /// Включив режим холдирования, все платежи будут создаваться со статусом “Hold”, вместо статуса “Wait” в зависимости от метода 
        /// создания платежа используя: 1) Способ 1. Просмотр баланса и подтверждение списания 2) Способ 2. Способ списания по одноразовому виртуальномукоду
        /// </summary>
        public async Task<BaseResponce> EnablingConfirmationMode()
        {
            return await _clickPassService.EnablingConfirmationMode();
        }

        /// <summary>
        /// Выключает режим холдирования платежей. Все создаваемые платежи в данном режиме будут автоматически переходить в статус “Wait”.
        /// </summary>
        public async Task<BaseResponce> DisablingConfirmationMode()
        {
            return await _clickPassService.DisablingConfirmationMode();
        }

        /// <summary>
        /// Фискализирует товары и услуги и отправляет данные о чеке в ИНФС
        /// </summary>
        public async Task<BaseResponce> FiscalizationGoodsAndServices(decimal received_ecash, decimal received_cash, long payment_id, Product[] items)
        {
            var request_model = new FiscalizationGoodsRequestModel
            {
                service_id = HeaderManager.service_id,
                items = items,
                payment_id = payment_id,
                received_ecash = (int)(received_ecash * 100),
                received_cash = (int)(received_cash * 100)
            };

            return await _fiscalizationService.FiscalizationGoodsAndServices(request_model);
        }


        /// <summary>
        /// Возвращает идентификатор чека в ОФД и ссылку на фискальный чек (для клиента) в ОФД
        /// </summary>
        public async Task<FiscalDataLink> GettingFiscalDataLinks(long payment_id)
        {
            return await _fiscalizationService.GettingFiscalDataLinks(payment_id);
        }

        /// <summary>
        /// Отправляет данные о чеке в ИНФС
        /// </summary>
        public async Task<BaseResponce> SendingFiscalCheck(string qrcode, long payment_id)
        {
            var request_model = new SendingFiscalCheckRequestModel
            {
                service_id = HeaderManager.service_id,
                payment_id = payment_id,
                qrcode = qrcode,
            };

            return await _fiscalizationService.SendingFiscalCheck(request_model);
        }
    }
}
