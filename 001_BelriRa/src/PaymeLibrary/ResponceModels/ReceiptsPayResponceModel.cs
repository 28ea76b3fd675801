/*
 * Reply to ReceiptsPay, plus the Error type and small account, card and epos shapes. id is object,
 * so both numeric and string ids deserialize. ReceiptsCreateResponceModel uses the same Error
 * type, whose message passes through MessageConverter so that callers always read it as a single
 * string.
 */
namespace PaymeLibrary.ResponceModels
{
    public class ReceiptsPayResponceModel
    {
        public string jsonrpc { get; set; }
        public object id { get; set; }
        public ReceiptsPayResponceResult result { get; set; }

        public Error error { get; set; }
    }

    public class Error
    {
        [Newtonsoft.Json.JsonConverter(typeof(ReceiptsCreateResponceError.MessageConverter))]
        public string message { get; set; }
        public int code { get; set; }
        public string data { get; set; }
        public string origin { get; set; }
    }

    public class ReceiptsPayResponceAccount
    {
        public string name { get; set; }
        public string title { get; set; }
        public string value { get; set; }
    }

    public class ReceiptsPayCard
    {
        public string number { get; set; }
        public string expire { get; set; }
    }

    public class ReceiptsPayResponceEpos
    {
        public string merchantId { get; set; }
        public string terminalId { get; set; }
    }

}
