/*
 * JSON-RPC reply for shift queries, shaped like FiscalMachineResponseModel. Default
 * Newtonsoft.Json deserialization does not fill the private JsonRpc property.
 */
using Newtonsoft.Json;
using MELDEVIO.CashApp.Logics.Models.JsonRpc.Response;

namespace MELDEVIO.CashApp.Logics.Models.JsonRpc.Shift
{
    public class ShiftResponseModel
    {
        private string JsonRpc { get; set; }
        public ShiftResponseResult Result { get; set; }
        public ResponseError Error { get; set; }
        public int Id { get; set; }
        public string Content { get; set; }
    }
}
