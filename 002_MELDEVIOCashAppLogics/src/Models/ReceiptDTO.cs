using System;
using System.Collections.Generic;

namespace MELDEVIO.CashApp.Logics.Models
{
    /// <summary>
    /// Receipt as callers build it: money in decimal major units, turned into Receipt by ToReceipt.
    /// </summary>
    public class ReceiptDTO
    {
        public DateTime Time { get; set; }
        public List<DocumentCheckItemDTO> Items { get; set; }
        public decimal ReceivedCash { get; set; }
        public decimal ReceivedCard { get; set; }
        public ExtraInfo ExtraInfo { get; set; }
    }
}
