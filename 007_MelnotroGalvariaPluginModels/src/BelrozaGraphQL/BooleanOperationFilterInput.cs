using Newtonsoft.Json;

namespace Melnotro.Galvaria.Plugin.Models.BelrozaGraphQL
{
    /// <remarks/>
    public class BooleanOperationFilterInput
    {
        /// <remarks/>
        [JsonProperty("eq")]
        public bool? Eq { get; set; }

        /// <remarks/>
        [JsonProperty("neq")]
        public bool? Neq { get; set; }
    }
}
