/*
 * Carries a payment id together with a fiscal URL string.
 */
namespace UzumBank_Library.RequestModels
{
    public class SendingFiscalCheckRequestModel
    {
        public string payment_id { get; set; }
        public string fiscal_url { get; set; }
    }
}
