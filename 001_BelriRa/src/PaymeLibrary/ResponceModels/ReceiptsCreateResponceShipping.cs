/*
 * Holds one shipping entry's title and integer price from a receipt response.
 */
using Newtonsoft.Json;

namespace PaymeLibrary.ResponceModels
{
    public class ReceiptsCreateResponceShipping
    {
        public string title { get; set; }
        public int price { get; set; }
    }
}
