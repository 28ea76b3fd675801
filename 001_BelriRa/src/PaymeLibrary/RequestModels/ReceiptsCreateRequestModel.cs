/*
 * Top-level create request. The constructor presets id to 4 and method to receipts.create.
 * ReceiptsCreate then overwrites id with the caller's requestId or a random one, and it always
 * assigns params, which otherwise stays null.
 */
using System.ComponentModel.DataAnnotations;
using System.Runtime.CompilerServices;

namespace PaymeLibrary.RequestModels
{
    public class ReceiptsCreateRequestModel
    {
        [Required]
        public int id { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

        public string method { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
        public ReceiptsCreateParamsModel @params { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ReceiptsCreateRequestModel()
        {
            id = 4;
            method = "receipts.create";
        }

    }
}
