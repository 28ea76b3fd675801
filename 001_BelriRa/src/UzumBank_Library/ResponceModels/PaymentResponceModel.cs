/*
 * Payment reply that adds payment id, status and client phone number, all strings, to
 * BaseResponce.
 */
namespace UzumBank_Library.ResponceModels
{
    public class PaymentResponceModel: BaseResponce
    {
        public string Payment_id { get; set; }
        public string Payment_status { get; set; }
        public string Client_phone_number { get; set; }

    }
}
