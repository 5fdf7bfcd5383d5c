using Newtonsoft.Json;

namespace Melnotro.Galvaria.Plugin.Models.BelrozaGraphQL
{
    /// <summary>
    /// A price listing
    /// </summary>
    public class ManPrice
    {
        /// <summary>
        /// The amount representing money
        /// </summary>
        [JsonProperty("amount")]
        public decimal? Amount { get; set; }

        /// <summary>
        /// The currency that amount is in
        /// </summary>
        [JsonProperty("currency")]
        public ManCurrency? Currency { get; set; }
    }
}
