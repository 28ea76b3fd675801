/*
 * Holds one receipt: its id, its create, pay and cancel times as longs, and integer state, type,
 * operation, amount and commission. It also has a list of accounts and a nested merchant, while
 * loosely shaped parts such as card, error and meta stay as plain objects.
 */
using System.Collections.Generic;

namespace PaymeLibrary.ResponceModels
{
    public class ReceiptsGetReceipt
    {
        public string _id { get; set; }
        public long create_time { get; set; }
        public long pay_time { get; set; }
        /// <summary>
        /// Declared long like the other times, so millisecond timestamps deserialize.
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
        public int amount { get; set; }
        public int commission { get; set; }
        /// <summary>
        /// One receipt can carry several account entries, kept in list order.
        /// </summary>
        public List<ReceiptsGetAccount> account { get; set; }
        public object card { get; set; }
        public ReceiptsGetMerchant merchant { get; set; }
        public object meta { get; set; }
    }
}
