/*
 * Payment request body: service_id, otp_data and amount are marked Required, while cashbox_code
 * and transaction_id are optional strings.
 */
namespace UzumBank_Library.RequestModels
{
    public class PaymentRequestModel
    {
        [System.ComponentModel.DataAnnotations.Required]
        public long service_id { get; set; }
        [System.ComponentModel.DataAnnotations.Required]
        public string otp_data { get; set; }
        [System.ComponentModel.DataAnnotations.Required]
        public long amount { get; set; }

        public string cashbox_code { get; set; }
        public string transaction_id { get; set; }

    }
}
