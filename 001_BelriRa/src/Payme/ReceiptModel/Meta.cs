/*
 * Source fields of a receipt's meta block, each a plain string copied from the reply.
 */
using PaymeLibrary.ResponceModels;

namespace Payme.ReceiptModel
{
    public class Meta
    {
        public string source { set; get; }
        public string source_host { set; get; }
        public string source_uri { set; get; }
        public string source_key { set; get; }
    }
}
