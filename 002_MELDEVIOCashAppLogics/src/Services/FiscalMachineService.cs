using MELDEVIO.CashApp.Logics.Helpers;
using MELDEVIO.CashApp.Logics.Models.JsonRpc.FM;
using MELDEVIO.CashApp.Logics.Services.Interfaces;

namespace MELDEVIO.CashApp.Logics.Services
{
    /// <summary>
    /// Status calls to the fiscal module at the given JSON-RPC address.
    /// </summary>
    public class FiscalMachineService : IFiscalMachineService
    {
        private readonly string rpcAddress;

        public FiscalMachineService(string rpcAddress)
        {
            this.rpcAddress = rpcAddress;
        }

        public FiscalMachineResponseModel GetFMStats()
        {
            return JsonRpcHelper.Post<FiscalMachineResponseModel>(rpcAddress, "GetFMStats", null);
        }

        /// <summary>
        /// True when the module answers with its status; an unreachable module or a module error
        /// throws with the reason.
        /// </summary>
        public bool IsFmAviable()
        {
            return GetFMStats().Result != null;
        }
    }
}
