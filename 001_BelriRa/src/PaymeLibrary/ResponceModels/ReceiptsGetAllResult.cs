/*
 * Receipt record gathering timing, state, money figures and nested account, card, merchant and
 * meta objects; it only carries data and has no behavior of its own.
 */
using System.Collections.Generic;

namespace PaymeLibrary.ResponceModels
{
    public class ReceiptsGetAllResult
    {
        public string _id { get; set; }
        /// <summary>
        /// create_time and pay_time are object-typed, so whatever shape arrives is kept and the
        /// reader must inspect it before use.
        /// </summary>
        public object create_time { get; set; }
        public object pay_time { get; set; }
        /// <summary>
        /// Unlike create_time and pay_time this is long, so a millisecond timestamp fits without
        /// making deserialization fail.
        /// </summary>
        public long cancel_time { get; set; }
        public int state { get; set; }
        public int type { get; set; }
        public bool external { get; set; }
        public int operation { get; set; }
        public object category { get; set; }
        public object error { get; set; }
        public string description { get; set; }
        public object detail { get; set; }
        /// <summary>
        /// amount and commission are plain int figures in whatever unit the response uses; nothing
        /// here converts or rounds them.
        /// </summary>
        public int amount { get; set; }
        public int currency { get; set; }
        public int commission { get; set; }
        public List<ReceiptsGetAllAccount> account { get; set; }
        public ReceiptsGetAllCard card { get; set; }
        public ReceiptsGetAllMerchant merchant { get; set; }
        public ReceiptsGetAllMeta meta { get; set; }
        public int processing_id { get; set; }
    }
}
