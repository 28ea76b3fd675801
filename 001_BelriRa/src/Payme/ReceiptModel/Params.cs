/*
 * Holds the account string inside an invoice's _params block.
 */
using PaymeLibrary.ResponceModels;

namespace Payme.ReceiptModel
{
    public class Params
    {
        public string account { set; get; }
    }
}
