namespace MELDEVIO.CashApp.Logics.Models.JsonRpc.Response
{
    /// <summary>
    /// The JSON-RPC error object; ErrorHelper turns it into the user's message.
    /// </summary>
    public class ResponseError
    {
        public int Code { get; set; }
        public string Message { get; set; }
        public object Data { get; set; }
    }
}
