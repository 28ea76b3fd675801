/*
 * Provides fiscal machine statistics and an availability check by forwarding both calls to a
 * FiscalMachineService built from the RPC address given to the constructor; it keeps no other
 * state.
 */
using MELDEVIO.CashApp.Logics.Models.JsonRpc.FM;
using MELDEVIO.CashApp.Logics.Services;
using MELDEVIO.CashApp.Logics.Services.Interfaces;

namespace MELDEVIO.CashApp.Logics.Managers
{
    public class MELDEVIOFiscalMachineManager
    {
        private readonly IFiscalMachineService service;

        public MELDEVIOFiscalMachineManager(string rpcApiAddress)
        {
            service = new FiscalMachineService(rpcApiAddress);
        }

        public FiscalMachineResponseModel GetFMStats()
        {
            return service.GetFMStats();
        }

        public bool IsFmAviable()
        {
            return service.IsFmAviable();
        }
    }
}
