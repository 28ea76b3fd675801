/*
 * Top-level receipts.set_fiscal_data request. The constructor presets id 123 and the method name.
 * ReceiptsSetFiscalData then replaces id with the caller's requestId or a random value from 1 to
 * 9999, and it always assigns params.
 */
using System.ComponentModel.DataAnnotations;
using System.Runtime.CompilerServices;

namespace PaymeLibrary.RequestModels
{
    public class ReceiptsSetFiscalDataRequestModel
    {
        [Required]
        public int id { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

        public string method { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

        public ReceiptsSetFiscalDataParams @params { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ReceiptsSetFiscalDataRequestModel()
        {
            id = 123;
            method = "receipts.set_fiscal_data";
        }

    }
}
