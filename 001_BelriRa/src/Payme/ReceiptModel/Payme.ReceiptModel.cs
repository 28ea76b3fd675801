/*
 * Full receipt as it arrives inside replies such as ReceiptsCancelModelResult. Times and amount
 * are long integers. pay_time, cancel_time and cash_register_id are nullable, so a key that is
 * missing or null leaves them null rather than 0. state is a plain int, and the fiscal members
 * stay untyped objects. pay is a single block, while card is a list.
 */
using System.Collections.Generic;
using PaymeLibrary.ResponceModels;
using PaymeLibrary.RequestModels;
namespace Payme.ReceiptModel
{
     public class receipt
    {
        public string _id { set; get; }
        public int number { set; get; }
        public long date { set; get; }
        public long amount { set; get; }
        public Account account { set; get; }
        public int receipt_type { set; get; }
        public long? pay_time { set; get; }   
        public long? cancel_time { set; get; }
        public int state { set; get; }
        public string merchant_id { set; get; }
        public Meta meta { set; get; }
        public long? cash_register_id { set; get; }
        public Invoice invoice { set; get; }
        public object fiscal_data { set; get; }
        public Pay pay { set; get; }
        public List<Card> card { set; get; }
        public object fiscal_receipts { set; get; }
        public Detail detail { set; get; }
        public bool debug { set; get; }  
        public object operation_receipt_type { set; get; }
        public string phone { set; get; }
    }
}
