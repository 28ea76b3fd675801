/*
 * Groups the card, account, epos and detail blocks describing a cancel payment.
 */
namespace PaymeLibrary.ResponceModels
{
    public class CancelPaymentParamsModel
    {
        public CancelPaymentCard card { set; get; }
        public CancelPaymentAccount account { set; get; }
        public CancelPaymentEpos epos { set; get; }
        public CancelPaymentDetail detail { set; get; }
    }
}
