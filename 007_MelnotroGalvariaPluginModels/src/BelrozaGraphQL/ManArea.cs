/*
 * Holds an area as a nullable int native value and as nullable doubles for mm2, mil2 and inSq;
 * missing keys stay null.
 */
using Newtonsoft.Json;

namespace Melnotro.Galvaria.Plugin.Models.BelrozaGraphQL
{
    public class ManArea
    {
        [JsonProperty("native")]
        public int? Native { get; set; }

        [JsonProperty("mm2")]
        public double? Mm2 { get; set; }

        [JsonProperty("mil2")]
        public double? Mil2 { get; set; }

        [JsonProperty("inSq")]
        public double? InSq { get; set; }
    }
}
