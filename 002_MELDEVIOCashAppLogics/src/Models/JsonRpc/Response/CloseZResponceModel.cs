using Newtonsoft.Json;

namespace MELDEVIO.CashApp.Logics.Models.JsonRpc.Response
{
    /// <summary>
    /// Shift-closing reply; Result holds the Z-report send counters.
    /// </summary>
    public class CloseZResponceModel
    {
        private string JsonRpc { get; set; }
        public CloseZResponceResult Result { get; set; }
        public ResponseError Error { get; set; }
        public int Id { get; set; }
        public string Content { get; set; }
    }
}
