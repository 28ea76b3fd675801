using MELDEVIO.CashApp.Logics.Extensions;
using MELDEVIO.CashApp.Logics.Helpers;
using MELDEVIO.CashApp.Logics.Models;
using MELDEVIO.CashApp.Logics.Models.JsonRpc.Response;
using MELDEVIO.CashApp.Logics.Models.JsonRpc.Shift;
using MELDEVIO.CashApp.Logics.Services.Interfaces;
using System;

namespace MELDEVIO.CashApp.Logics.Services
{
    /// <summary>
    /// Shift (Z-report) calls to the fiscal module at the given JSON-RPC address.
    /// </summary>
    public class MELDEVIOShiftService : IOFDShiftService
    {
        private readonly string rpcAddress;

        public MELDEVIOShiftService(string rpcAddress)
        {
            this.rpcAddress = rpcAddress;
        }

        public BaseResponseModel OpenShift(DateTime time)
        {
            // The time is sent as the string ToFormattableString makes; CloseShift formats it the
            // same way.
            return JsonRpcHelper.Post<BaseResponseModel>(rpcAddress, "OpenShift", new JsonRpcShiftParams { Time = time.ToFormattableString() });
        }

        public CloseZResponceModel CloseShift(DateTime time)
        {
            return JsonRpcHelper.Post<CloseZResponceModel>(rpcAddress, "CloseShift", new JsonRpcShiftParams { Time = time.ToFormattableString() });
        }

        public ShiftResponseModel GetCurrentShiftInfo()
        {
            return JsonRpcHelper.Post<ShiftResponseModel>(rpcAddress, "GetCurrentShiftInfo", null);
        }

        public ShiftResponseModel GetShiftByNumber(int number)
        {
            // This uses the same params type as the time calls, with only Number set.
            return JsonRpcHelper.Post<ShiftResponseModel>(rpcAddress, "GetShiftByNumber", new JsonRpcShiftParams { Number = number });
        }
    }
}
