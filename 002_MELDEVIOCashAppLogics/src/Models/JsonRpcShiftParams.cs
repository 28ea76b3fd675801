/*
 * Params for shift JSON-RPC calls: the factory ID, the time as text, a shift number and a receipt.
 */
namespace MELDEVIO.CashApp.Logics.Models
{
    public class JsonRpcShiftParams
    {
        public string FactoryID { get; set; }
        public string Time { get; set; }
        public int Number { get; set; }
        public Receipt Receipt { get; set; }
    }
}
