using System.ComponentModel.DataAnnotations;

namespace ClickLibrary.Models
{
    /// <summary>
    /// Запрос для метода PAYMENT
    /// </summary>
    public class PaymentRequestModel
    {
        /// <summary>
        /// Id сервиса для биллинга
        /// </summary>
        [Required]
        public int service_id { get; set; }

        /// <summary>
        /// ОТП для списания с карты
        /// </summary>
        [Required]
        public string otp_data { get; set; }

        /// <summary>
        /// Сумма транзакции
        /// </summary>
        [Required]
        public decimal amount { get; set; }

        /// <summary>
        /// Код кассы
        /// </summary>
        public string cashbox_code { get; set; }

        /// <summary>
        ///  Транзакция ID
        /// </summary>
        public string transaction_id { get; set; }
    }

}
