/*
 * Request body for receipts.get_all and its paging params. The constructor presets id 123 and the
 * method name, and ReceiptsGetAll replaces id and fills all four params. from and to bound the
 * time range, offset skips that many receipts, and count caps how many come back.
 */
using System.ComponentModel.DataAnnotations;
using System.Runtime.CompilerServices;

namespace PaymeLibrary.RequestModels
{
    public class ReceiptsGetAllRequestModel
    {
        [Required]
        public int id { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

        public string method { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
        public ReceiptsGetAllParamsModel @params { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ReceiptsGetAllRequestModel()
        {
            // ReceiptsGetAll always overwrites this id before sending.
            id = 123;
            method = "receipts.get_all";
        }

    }

    /// <summary>
    /// Json.NET writes these members in declaration order: count, from, to, offset.
    /// </summary>
    public class ReceiptsGetAllParamsModel
    {
        /// <summary>
        /// Количество записей
        /// </summary>
        public int count { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
        /// <summary>
        /// из тиймсторп
        /// </summary>
        public long from { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
        /// <summary>
        /// До тиймстамп
        /// </summary>
        public long to { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
        /// <summary>
        /// Смещение (с какого элемента начать)
        /// </summary>
        public int offset { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

        /// <summary>
        /// All four members stay 0 until ReceiptsGetAll assigns them.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ReceiptsGetAllParamsModel()
        {
        }

    }
}
