/*
 * Maps one receipt from a receipt-create response. Newtonsoft.Json matches each property to the
 * JSON key of the same name, and the nested detail, account list, merchant and meta objects fill
 * their own model types.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace PaymeLibrary.ResponceModels
{
    public class ReceiptsCreateResponceReceipt
    {
        public string _id { get; set; }
        public long create_time { get; set; }
        /// <summary>
        /// Declared long like create_time, so millisecond timestamps deserialize.
        /// </summary>
        public long pay_time { get; set; }
        /// <summary>
        /// Like the other timestamps, cancel_time is a non-nullable long, so a JSON null here makes
        /// Newtonsoft.Json throw instead of giving zero.
        /// </summary>
        public long cancel_time { get; set; }
        public int state { get; set; }
        public int type { get; set; }
        public bool external { get; set; }
        public int operation { get; set; }
        /// <summary>
        /// Properties typed object take any JSON value, null included, and leave it untyped for
        /// callers.
        /// </summary>
        public object category { get; set; }
        public object error { get; set; }
        public string description { get; set; }
        public ReceiptsCreateResponceDetail detail { get; set; }
        public int amount { get; set; }
        public int currency { get; set; }
        public int commission { get; set; }
        public List<ReceiptsCreateResponceAccount> account { get; set; }
        public object card { get; set; }
        public ReceiptsCreateResponceMerchant merchant { get; set; }
        public ReceiptsCreateResponceMeta meta { get; set; }
        public object processing_id { get; set; }
    }
}
