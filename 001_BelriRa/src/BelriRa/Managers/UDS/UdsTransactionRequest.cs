/*
 * Models a transaction request: UdsTransactionRequest combines a code, a nonce and integer tags
 * with a participant given by uid or phone, a Cashier and a Receipt of amounts.
 */
using System.Collections.Generic;

namespace BelriRa.Managers.UDS
{
    public class UdsTransactionRequestParticipant
    {
        public string uid { get; set; }
        public string phone { get; set; }
    }
    public class Receipt
    {
        /// <summary>
        /// Money amounts are decimal, keeping exact base-ten values, while the two totals below are
        /// whole integers.
        /// </summary>
        public decimal total { get; set; }
        public decimal cash { get; set; }
        public decimal points { get; set; }
        public string number { get; set; }
        public int skipLoyaltyTotal { get; set; }
        public int unredeemableTotal { get; set; }
    }

    public class UdsTransactionRequest
    {
        public string code { get; set; }
        public UdsTransactionRequestParticipant participant { get; set; }
        public string nonce { get; set; }
        public Cashier cashier { get; set; }
        public Receipt receipt { get; set; }
        public List<int> tags { get; set; }
    }
}
