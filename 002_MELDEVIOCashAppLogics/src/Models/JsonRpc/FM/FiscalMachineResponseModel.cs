/*
 * JSON-RPC reply holding either a result or an error. JsonRpc is private, so default
 * Newtonsoft.Json handling leaves it unset.
 */
using Newtonsoft.Json;
using MELDEVIO.CashApp.Logics.Models.JsonRpc.Response;

namespace MELDEVIO.CashApp.Logics.Models.JsonRpc.FM
{
    public class FiscalMachineResponseModel
    {
        private string JsonRpc { get; set; }
        public FiscalMachineResponseResult Result { get; set; }
        public ResponseError Error { get; set; }
        public int Id { get; set; }
        public string Content { get; set; }
    }
}
