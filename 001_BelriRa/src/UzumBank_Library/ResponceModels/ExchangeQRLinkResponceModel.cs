/*
 * Reply shape for a QR-link exchange: data holding one message, an error message and a numeric
 * timestamp.
 */
namespace UzumBank_Library.ResponceModels
{
    public class ExchangeQRLinkResponceModel
    {
        public ExchangeQRLinkData data { get; set; }
        public string errorMessage { get; set; }
        public long timestamp { get; set; }
    }

    public class ExchangeQRLinkData
    {
        public string message { get; set; }
    }
}
