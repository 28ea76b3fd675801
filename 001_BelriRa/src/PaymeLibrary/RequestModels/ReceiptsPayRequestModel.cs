/*
 * Top-level receipts.pay request. The constructor presets id 123 and the method name; ReceiptsPay
 * overwrites id and supplies params, which otherwise stays null. Here id carries no Required
 * attribute.
 */
using System.Runtime.CompilerServices;

namespace PaymeLibrary.RequestModels
{
    public class ReceiptsPayRequestModel
    {
        public int id { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

        public string method { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

        public ReceiptsPayParams @params { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ReceiptsPayRequestModel()
        {
            id = 123;
            method = "receipts.pay";
        }

    }
}
