/*
 * Models the params body of a receipts.create call: amount, account, an optional description, and
 * a detail block with its items. The constructors give account a fresh Account whose order_id is
 * an empty string, while detail and items start null. Required attributes take effect only when a
 * DataAnnotations validator runs, and ReceiptsCreate serializes without running one. NoInlining on
 * the accessors affects only JIT inlining, not behavior.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Runtime.CompilerServices;

namespace PaymeLibrary.RequestModels
{
    public class ReceiptsCreateParamsModel
    {
        /// <summary>
        /// Amount in the smallest currency unit; ReceiptsCreate passes AmmountTiyn straight
        /// through.
        /// </summary>
        [Required]
        public long amount { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

        [Required]
        public Account account { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

        /// <summary>
        /// ReceiptsCreate never sets this, so it is sent as JSON null.
        /// </summary>
        public string description { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

        public ReceiptsCreateDetail detail { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ReceiptsCreateParamsModel()
        {
            // Ensures account is never null after construction; ReceiptsCreate still replaces it
            // with its own Account.
            account = new Account();
        }

    }

    public class Account
    {
        public string order_id { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Account()
        {
            order_id = "";
        }

    }

    public class ReceiptsCreateDetail
    {
        [Required]
        public int receipt_type { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

        [Required]
        public List<ReceiptsCreateDetailItem> items { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ReceiptsCreateDetail()
        {
        }

    }

    public class ReceiptsCreateDetailItem
    {
        public int discount { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

        [Required]
        public string title { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

        [Required]
        public int price { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

        [Required]
        public decimal count { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

        [Required]
        public string code { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

        public int units { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

        [Required]
        public string package_code { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

        /// <summary>
        /// Left unset, this serializes as 0 rather than null.
        /// </summary>
        [Required]
        public int vat_percent { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ReceiptsCreateDetailItem()
        {
        }

    }
}
