namespace ClickLibrary.Models
{
    /// <summary>
    /// Запрос на подтверждение платежа
    /// </summary>
    public class ConfirmPaymentRequestModel
    {
        /// <summary>
        /// Id сервиса для биллинга
        /// </summary>
        public int service_id { get; set; }

        /// <summary>
        ///  Id транзакции
        /// </summary>
        public long payment_id { get; set; }
    }

}
