/*
 * JSON-RPC request shape with method, id and version, whose params carry one Receipt.
 */
namespace MELDEVIO.CashApp.Logics.Models.JsonRpc
{
    public class UnsendCountModel
    {
        public string Method { get; set; }
        public int Id { get; set; }
        public UnsendCountModelParams Params { get; set; }
        public string Jsonrpc { get; set; }
    }

    public class UnsendCountModelParams
    {
        public Receipt Receipt { get; set; }
    }
}
