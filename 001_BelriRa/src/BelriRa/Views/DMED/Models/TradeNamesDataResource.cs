/*
 * Maps a JSON object onto one trade-name record with Newtonsoft.Json, using the exact JSON keys,
 * including the uppercase GTIN key.
 */
using Newtonsoft.Json;

namespace BelriRa.Views.DMED.Models
{
    public class TradeNamesDataResource
    {
        [JsonProperty("id")]
        public int? id { get; set; }

        [JsonProperty("title")]
        public string title { get; set; }

        [JsonProperty("GTIN")]
        public string GTIN { get; set; }

        [JsonProperty("can_used_as_drug")]
        public bool? can_used_as_drug { get; set; }

        [JsonProperty("can_used_as_solvent")]
        public bool? can_used_as_solvent { get; set; }

        /// <summary>
        /// Kept as a raw string, so no date parsing happens during deserialization.
        /// </summary>
        [JsonProperty("created_at")]
        public string created_at { get; set; }
    }
}
