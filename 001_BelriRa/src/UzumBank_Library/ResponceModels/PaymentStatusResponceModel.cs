/*
 * Payment status reply with the same three string fields as the payment reply.
 */
namespace UzumBank_Library.ResponceModels
{
    public class PaymentStatusResponceModel: BaseResponce
    {
        public string Payment_id { get; set; }
        public string Payment_status { get; set; }
        public string Client_phone_number { get; set; }
    }
}
