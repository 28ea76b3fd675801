/*
 * Wraps one trade-name record found under the JSON "data" key.
 */
using Newtonsoft.Json;

namespace BelriRa.Views.DMED.Models
{
    public class TradeNamesResourceResponse
    {
        [JsonProperty("data")]
        public TradeNamesDataResource data { get; set; }
    }
}
