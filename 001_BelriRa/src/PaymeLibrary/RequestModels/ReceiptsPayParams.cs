/*
 * Params of a receipts.pay call: the receipt id, a card token and an optional payer with a phone.
 * ReceiptsPay fills only id and token, so payer is serialized as null. Required marks id and
 * token, but nothing on the pay path validates them.
 */
using System.ComponentModel.DataAnnotations;
using System.Runtime.CompilerServices;

namespace PaymeLibrary.RequestModels
{
    public class ReceiptsPayParams
    {
        [Required]
        public string id { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

        [Required]
        public string token { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

        public ReceiptsPayPayer payer { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ReceiptsPayParams()
        {
        }

    }

    /// <summary>
    /// Optional payer details; only phone is modeled.
    /// </summary>
    public class ReceiptsPayPayer
    {
        public string phone { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ReceiptsPayPayer()
        {
        }

    }
}
