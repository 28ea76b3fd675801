using Newtonsoft.Json;

namespace MELDEVIO.CashApp.Logics.Models.JsonRpc.Response
{
    /// <summary>
    /// Reply about a receipt not yet sent on; Result identifies it the same way as a sent receipt.
    /// </summary>
    public class UnsendCheckResponseModel
    {
        private string JsonRpc { get; set; }
        public ResponseResult Result { get; set; }
        public ResponseError Error { get; set; }
        public int Id { get; set; }
        public string Content { get; set; }
    }
}
