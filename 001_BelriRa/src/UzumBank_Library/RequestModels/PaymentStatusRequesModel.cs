/*
 * Carries a service id together with a payment id as a request.
 */
namespace UzumBank_Library.RequestModels
{
    public class PaymentStatusRequesModel
    {
        public long service_id { get; set; }
        public string payment_id { get; set; }
    }
}
