
/*
 * Holds an operation id, a QR code URL and an optional, nullable amount.
 */
namespace UzumBank_Library.RequestModels
{
    public class ExchangeQRLinkRequestModel
    {
        public string operationId { get; set; }
        public string qrCodeUrl { get; set; }
        public long? amount { get; set; }
    }
}
