/*
 * Reply shape for fiscalization: a timestamp and data holding a numeric code, message, QR code
 * URL, terminal id and fiscal sign; it has no error message field.
 */
namespace UzumBank_Library.ResponceModels
{
    public class FiscalizationOnUzumResponceModel
    {
        public FiscalizationOnUzumResponceData data { get; set; }
        public long timestamp { get; set; }
    }

    public class FiscalizationOnUzumResponceData
    {
        public int code { get; set; }
        public string message { get; set; }
        public string qrCodeUrl { get; set; }
        public string terminalId { get; set; }
        public string fiscalSign { get; set; }
    }
}
