/*
 * Two property bags carry a payment id: one adds a long amount, the other a service id.
 */
namespace UzumBank_Library.RequestModels
{
    public class CancelPaymentPartialRequestModel
    {
        public string payment_id { get; set; }
        public long amount { get; set; }


    }

    public class CanselPaymentRequestModel
    {
        public long service_id { get; set; }
        public string payment_id { get; set; }
    }
}
