/*
 * Contract for reading fiscal machine statistics and checking whether the machine is available.
 */
using MELDEVIO.CashApp.Logics.Models.JsonRpc.FM;

namespace MELDEVIO.CashApp.Logics.Services.Interfaces
{
    public interface IFiscalMachineService
    {
        FiscalMachineResponseModel GetFMStats();

        bool IsFmAviable();
    }
}
