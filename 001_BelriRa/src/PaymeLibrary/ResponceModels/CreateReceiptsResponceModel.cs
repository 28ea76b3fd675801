/*
 * Models the JSON-RPC reply to a receipt-creation call, read with Newtonsoft.Json: the envelope
 * carries a Result wrapping the receipt, or an Error. The error's message goes through a nested
 * converter so that a message of any JSON shape still lands in a string property. The other small
 * classes describe account fields, discounts, items and terminal identifiers.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;

namespace PaymeLibrary.ResponceModels
{
    public class ReceiptsCreateResponceModel
    {
        public string Jsonrpc { get; set; }
        public int Id { get; set; }
        public ReceiptsCreateResponceResult Result { get; set; }
        public ReceiptsCreateResponceError Error { get; set; }

    }
    public class ReceiptsCreateResponceError
    {
        /// <summary>
        /// Attached by attribute, so the converter runs for this property directly, without going
        /// through CanConvert.
        /// </summary>
        [JsonConverter(typeof(MessageConverter))]
        public string message { get; set; }

        internal class MessageConverter : JsonConverter
        {
            public override bool CanConvert(Type objectType)
            {
                return objectType == typeof(string);
            }

            public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
            {
                JToken token = JToken.Load(reader);
                // Strings and nulls pass through unchanged. Any other token is rendered as compact
                // JSON text instead of failing deserialization. For example, an object message
                // {"a":1} becomes the string {"a":1}.
                if (token.Type == JTokenType.String || token.Type == JTokenType.Null)
                    return (string)token;
                return token.ToString(Formatting.None);
            }

            public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
            {
                // Serializing writes the stored text as a plain JSON string. A message that was
                // read from an object is not turned back into an object.
                writer.WriteValue((string)value);
            }
        }
        public int code { get; set; }
        public string data { get; set; }
    }
    
    public class ReceiptsCreateResponceResult
    {
        public ReceiptsCreateResponceReceipt Receipt { get; set; }
    }
    public class ReceiptsCreateResponceAccount
    {
        public string name { get; set; }
        public string title { get; set; }
        
        public string value { get; set; }
        public bool main { get; set; }
    }
    public class ReceiptsCreateResponceDetail
    {
        public ReceiptsCreateResponceDiscount discount { get; set; }
        public ReceiptsCreateResponceShipping shipping { get; set; }
        /// <summary>
        /// Item lines of the receipt detail, each with its own price, count and VAT percent.
        /// </summary>
        public List<ReceiptsCreateResponceItem> items { get; set; }
    }
    public class ReceiptsCreateResponceDiscount
    {
        public string title { get; set; }
        public int price { get; set; }
    }
    public class ReceiptsCreateResponceEpos
    {
        public string merchantId { get; set; }
        public string terminalId { get; set; }
    }
    public class ReceiptsCreateResponceItem
    {
        public string title { get; set; }
        public int price { get; set; }
        public int count { get; set; }
        public string code { get; set; }
        public int units { get; set; }
        public int vat_percent { get; set; }
        public string package_code { get; set; }
    }
}
