/*
 * Contract for opening and closing shifts at a given time and for reading the current shift or a
 * shift by number.
 */
using System;

using MELDEVIO.CashApp.Logics.Models.JsonRpc.Response;
using MELDEVIO.CashApp.Logics.Models.JsonRpc.Shift;

namespace MELDEVIO.CashApp.Logics.Services.Interfaces
{
    public interface IOFDShiftService
    {
        BaseResponseModel OpenShift(DateTime time);
        CloseZResponceModel CloseShift(DateTime time);
        ShiftResponseModel GetCurrentShiftInfo();
        ShiftResponseModel GetShiftByNumber(int number);
    }
}
