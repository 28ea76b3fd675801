/*
 * Property-only shapes: a response carrying data, error text, a code and a timestamp, and a check
 * request pairing a QR URL with a payment id.
 */
namespace BelriRa.OnlinePayment.Xazna
{
    public class PaymentResponse
    {
        public PaymentResponseData data { get; set; }
        public string errorMessage { get; set; }
        public int code { get; set; }
        public long timestamp { get; set; }
    }

    public class PaymentCheckRequest
    {
        public string qrUrl { get; set; }
        public string paymentId { get; set; }
    }
}
