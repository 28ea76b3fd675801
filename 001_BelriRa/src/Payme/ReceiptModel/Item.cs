/*
 * One detail line of a receipt reply; price, discount and count are long, while units and
 * vat_percent accept any JSON value.
 */
using PaymeLibrary.ResponceModels;

namespace Payme.ReceiptModel
{
    public class Item
    {
        public long discount { set; get; }
        public long price { set; get; }
        public object units { set; get; }
        public object vat_percent { set; get; }
        public string title { set; get; }
        public string code { set; get; }
        public long package_code { set; get; }
        public long count { set; get; }
    }
}
