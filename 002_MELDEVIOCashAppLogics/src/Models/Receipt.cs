/*
 * Receipt as sent over RPC. When ToReceipt builds it, Time is text in yyyy-MM-dd HH:mm:ss form and
 * payments are integers in hundredths.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace MELDEVIO.CashApp.Logics.Models
{
    public class Receipt
    {
        public string Time { get; set; }

        public List<DocumentCheckItem> Items { get; set; }
        public long ReceivedCash { get; set; }
        public long ReceivedCard { get; set; }
        public Location Location { get; set; }
        public ExtraInfo ExtraInfo { get; set; }
    }
}
