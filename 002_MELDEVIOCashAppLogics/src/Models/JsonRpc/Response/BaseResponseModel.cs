using Newtonsoft.Json;

namespace MELDEVIO.CashApp.Logics.Models.JsonRpc.Response
{
    /// <summary>
    /// Receipt and shift-opening reply: Result on success, Error on failure.
    /// </summary>
    public class BaseResponseModel
    {
        private string JsonRpc { get; set; }
        public ResponseResult Result { get; set; }
        public ResponseError Error { get; set; }
        public int Id { get; set; }
        public string Content { get; set; }
    }
}
