/*
 * Merchant and terminal ids of a cancel payment, both strings.
 */
namespace PaymeLibrary.ResponceModels
{
    public class CancelPaymentEpos
    {
        public string merchantId { set; get; }
        public string terminalId { set; get; }
    }
}
