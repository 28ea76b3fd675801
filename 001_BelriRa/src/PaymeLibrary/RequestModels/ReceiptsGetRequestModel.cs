/*
 * Request body for receipts.get and its single-id params. The constructor presets id 123 and the
 * method name. ReceiptsGet then sets the request id and copies the receipt id into params; that id
 * is marked Required but is checked only if a validator runs.
 */
using System.ComponentModel.DataAnnotations;
using System.Runtime.CompilerServices;

namespace PaymeLibrary.RequestModels
{
    public class ReceiptsGetRequestModel
    {
        [Required]
        public int id { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

        public string method { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
        public ReceiptsGetParamsModel @params { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ReceiptsGetRequestModel()
        {
            id = 123;
            method = "receipts.get";
        }

    }

    public class ReceiptsGetParamsModel
    {
        [Required]
        public string id { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

        /// <summary>
        /// Leaves id null until ReceiptsGet assigns it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ReceiptsGetParamsModel()
        {
        }

    }
}
