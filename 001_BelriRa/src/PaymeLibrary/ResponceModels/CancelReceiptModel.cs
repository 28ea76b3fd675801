/*
 * Plain data classes that mirror a JSON-RPC response whose result wraps one receipt.
 * ReceiptsCancelResponceModel is the root, Result holds the Receipt, and Receipt nests the payer,
 * merchant and meta objects. None of the classes has logic, so a deserializer fills every
 * property. Each property name is spelled exactly as its JSON key, underscores included, because
 * nothing here renames it.
 */
using System.Collections.Generic;

namespace PaymeLibrary.ResponceModels
{
    public class CancelPaymentMerchant
    {
        public string _id { get; set; }
        public string name { get; set; }
        public string organization { get; set; }
        public string address { get; set; }
        public string business_id { get; set; }
        public CancelPaymentEpos epos { get; set; }
        /// <summary>
        /// Typed as object so any JSON shape, or null, can be held without a fixed class. The same
        /// holds for terms and for Receipt's object-typed members.
        /// </summary>
        public object restrictions { get; set; }
        /// <summary>
        /// Typed long, like the receipt's time fields, so a large time value fits.
        /// </summary>
        public long date { get; set; }
        public string logo { get; set; }
        public string type { get; set; }
        public object terms { get; set; }
    }

    public class CancelPaymentMeta
    {
        public string source { get; set; }
        public string owner { get; set; }
        public string host { get; set; }
        public string source_cancel { get; set; }
    }

    public class Payer
    {
        public string id { get; set; }
        public string phone { get; set; }
        public string ip { get; set; }
    }

    public class Product
    {
        public string name { get; set; }
    }

    public class Receipt
    {
        public string _id { get; set; }
        public long create_time { get; set; }
        public object cashback_receipt { get; set; }
        public long pay_time { get; set; }

        /// <summary>
        /// Declared long like create_time and pay_time, so a millisecond time value fits.
        /// </summary>
        public long cancel_time { get; set; }
        public int state { get; set; }
        public int type { get; set; }
        public bool external { get; set; }
        public int operation { get; set; }
        public string category { get; set; }
        public object error { get; set; }
        public string description { get; set; }
        public CancelPaymentDetail detail { get; set; }
        /// <summary>
        /// amount and commission are int, so each is bounded by 2,147,483,647.
        /// </summary>
        public int amount { get; set; }
        public int currency { get; set; }
        public int commission { get; set; }
        /// <summary>
        /// A list, so one receipt can carry zero or more account entries.
        /// </summary>
        public List<CancelPaymentAccount> account { get; set; }
        public CancelPaymentCard card { get; set; }



        public object creator { get; set; }
        public Payer payer { get; set; }
        public SenderCard sender_card { get; set; }
        public CancelPaymentMerchant merchant { get; set; }
        public CancelPaymentMeta meta { get; set; }


        public object processing_id { get; set; }
    }

    public class Result
    {
        public Receipt receipt { get; set; }
    }

    public class ReceiptsCancelResponceModel
    {
        public string jsonrpc { get; set; }
        /// <summary>
        /// Under JSON-RPC, this matches the id sent with the request, which pairs the response with
        /// its call.
        /// </summary>
        public int id { get; set; }
        /// <summary>
        /// Under JSON-RPC, an error response has no result, so this can be null.
        /// </summary>
        public Result result { get; set; }
    }
}
