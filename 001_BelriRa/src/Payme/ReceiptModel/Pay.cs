/*
 * Payment section of a receipt: the method name plus its card and epo blocks.
 */
using PaymeLibrary.ResponceModels;

namespace Payme.ReceiptModel
{
    public class Pay
    {
        public string method { set; get; }
        public Card card { set; get; }
        public Epo epo { set; get; }
    }
}
