/*
 * Detail block of a receipt holding nds, its item list and receipt_type.
 */
using System.Collections.Generic;

namespace Payme.ReceiptModel
{
    public class Detail
    {
        public int nds { set; get; }
        public List<Item> items { set; get; }
        public long receipt_type { set; get; }
    }
}
