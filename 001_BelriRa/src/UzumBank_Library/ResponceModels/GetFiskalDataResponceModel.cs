/*
 * Reply shape for fetching fiscal data: a timestamp, an error message, and data with the same
 * fields as the fiscalization reply's data.
 */
namespace UzumBank_Library.ResponceModels
{
    public class GetFiskalDataResponceModel
    {
        public long timestamp { get; set; }
        public string errorMessage { get; set; }
        public GetFiskalDataResponceData data { get; set; }
    }

    public class GetFiskalDataResponceData
    {
        public int code { get; set; }
        public string message { get; set; }
        public string qrCodeUrl { get; set; }
        public string terminalId { get; set; }
        public string fiscalSign { get; set; }
    }
}
