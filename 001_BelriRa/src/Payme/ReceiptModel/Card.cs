/*
 * Card fields of a deserialized receipt; token is object, so any JSON shape fits.
 */
using PaymeLibrary.ResponceModels;

namespace Payme.ReceiptModel
{
    public class Card
    {
        public string pan { set; get; }
        public string expiry { set; get; }
        public object token { set; get; }
        public bool verify_required { set; get; }
        public bool recurrent { set; get; }
    }
}
