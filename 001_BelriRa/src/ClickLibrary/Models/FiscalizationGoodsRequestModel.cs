using System.ComponentModel.DataAnnotations;

namespace ClickLibrary.Models
{
    /// <summary>
    /// Запрос для метода FISCAL
    /// </summary>
    public class FiscalizationGoodsRequestModel
    {
        /// <summary>
        /// Id сервиса для биллинга
        /// </summary>
        public int service_id { get; set; }

        /// <summary>
        /// Id транзакции
        /// </summary>
        public long payment_id { get; set; }

        /// <summary>
        /// Массив товаров в чеке
        /// </summary>
        [Required]
        public Product[] items { get; set; }

        /// <summary>
        /// Сумма электронного платежа
        /// </summary>
        public int received_ecash { get; set; }

        /// <summary>
        /// Сумма наличного платежа
        /// </summary>
        public int received_cash { get; set; }

        /// <summary>
        /// Сумма оплаты банковской картой
        /// </summary>
        public int received_card { get; set; }

    }

#if REPEAT
    /// <summary>
    /// This is the body for the receipt QR code call: the payment id of the transaction and the QR
    /// code string. Like the other models, its property names are the JSON field names sent to the
    /// provider.
    /// </summary>
    public class SendingFiscalCheckRequestModel
    {
        /// <summary>
        /// Id транзакции
        /// </summary>
        public long payment_id { get; set; }

        /// <summary>
        /// QRCode
        /// </summary>
        public string qrcode { get; set; }

    }
#endif


}
