/*
 * Carries the source and owner strings from a receipt-create response's meta object.
 */
using Newtonsoft.Json;

namespace PaymeLibrary.ResponceModels
{
    public class ReceiptsCreateResponceMeta
    {
        public string source { get; set; }
        public string owner { get; set; }
    }
}
