/*
 * Common JSON-RPC envelope members: protocol version string, method name and numeric id.
 */
namespace PaymeLibrary.RequestModels
{
    public class base_model
    {
        public string jsonrpc { set; get; }
        public string method { set; get; }
        public int id { set; get; }
    }
}
