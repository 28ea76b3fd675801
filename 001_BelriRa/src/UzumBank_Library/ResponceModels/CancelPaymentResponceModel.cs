/*
 * BaseResponce holds an error code and an error message. Both payment-result classes inherit it
 * and add the same payment id and status string properties.
 */
namespace UzumBank_Library.ResponceModels
{
    public class SendFiskalDataWithoutBearerResponce : BaseResponce
    {
        public string Payment_id { get; set; }
        public string Payment_status { get; set; }

    }
    public class BaseResponce
    {
        public int Error_code { get; set; }
        public string Error_message { get; set; }
    }
    public class CancelPaymentResponceModel : BaseResponce
    {
        public string Payment_id { get; set; }
        public string Payment_status { get; set; }
    }
}
