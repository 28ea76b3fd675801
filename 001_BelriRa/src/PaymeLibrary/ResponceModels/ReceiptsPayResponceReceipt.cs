/*
 * Describes one receipt with its timestamps, integer state and type codes, amount and commission,
 * and nested account list, card, merchant and payer objects. It has properties only, with no
 * validation; category, error, detail and meta are typed object.
 */
using System.Collections.Generic;

namespace PaymeLibrary.ResponceModels
{
    public class ReceiptsPayResponceReceipt
    {
        public string _id { get; set; }
        public long create_time { get; set; }
        public long pay_time { get; set; }
        /// <summary>
        /// Declared long like create_time and pay_time, so a millisecond timestamp fits.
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
        /// Declared int, so values above int.MaxValue do not fit.
        /// </summary>
        public int amount { get; set; }
        public int commission { get; set; }
        /// <summary>
        /// A list, so one receipt can hold several account entries.
        /// </summary>
        public List<ReceiptsPayResponceAccount> account { get; set; }
        public ReceiptsPayCard card { get; set; }
        public ReceiptsPayResponceMerchant merchant { get; set; }
        public ReceiptsPayPayer payer { get; set; }
        public object meta { get; set; }
    }
}
