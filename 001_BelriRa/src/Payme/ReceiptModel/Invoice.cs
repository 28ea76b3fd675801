/*
 * Invoice block of a receipt; _params holds the account, while subscribe_create_params stays
 * untyped.
 */
namespace Payme.ReceiptModel
{
    public class Invoice
    {
        public Params _params { set; get; }
        public object subscribe_create_params { set; get; }
    }
}
