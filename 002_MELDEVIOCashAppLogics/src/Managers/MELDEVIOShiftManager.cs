/*
 * Each call forwards its argument unchanged to the shift service and returns the service's
 * response model as it comes. The manager adds no checks and no state.
 */
using MELDEVIO.CashApp.Logics.Models.JsonRpc.Response;
using MELDEVIO.CashApp.Logics.Models.JsonRpc.Shift;
using MELDEVIO.CashApp.Logics.Services;
using MELDEVIO.CashApp.Logics.Services.Interfaces;
using System;

namespace MELDEVIO.CashApp.Logics.Managers
{
    /// <summary>
    /// Opens, closes and queries shifts through MELDEVIOShiftService at the given RPC address.
    /// </summary>
    public class MELDEVIOShiftManager
    {
        private readonly IOFDShiftService service;

        /// <summary>
        /// The service is created here and stays fixed for the lifetime of the manager.
        /// </summary>
        public MELDEVIOShiftManager(string rpcApiAddress)
        {
            service = new MELDEVIOShiftService(rpcApiAddress);
        }

        public BaseResponseModel OpenShift(DateTime time)
        {
            return service.OpenShift(time);
        }

        public CloseZResponceModel CloseShift(DateTime time)
        {
            return service.CloseShift(time);
        }

        public ShiftResponseModel GetCurrentShiftInfo()
        {
            return service.GetCurrentShiftInfo();
        }

        public ShiftResponseModel GetShiftInfoByNumber(int number)
        {
            // Calls the service's GetShiftByNumber; only the public name differs.
            return service.GetShiftByNumber(number);
        }
    }
}
