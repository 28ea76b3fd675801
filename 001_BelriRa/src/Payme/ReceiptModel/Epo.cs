/*
 * The epo block of a receipt's pay section; all five members, dates included, are raw strings.
 */
using PaymeLibrary.ResponceModels;

namespace Payme.ReceiptModel
{
    public class Epo
    {
        public string epos_id { set; get; }
        public string masked_pan { set; get; }
        public string expiry { set; get; }
        public string date { set; get; }
        public string expected_cashout_date { set; get; }
    }
}
