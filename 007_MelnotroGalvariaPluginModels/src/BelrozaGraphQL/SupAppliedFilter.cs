using System.Collections.Generic;
using Newtonsoft.Json;

namespace Melnotro.Galvaria.Plugin.Models.BelrozaGraphQL
{
    /// <summary>
    /// Applied filter (inclusive) shortname -> values[]
    /// </summary>
    public class SupAppliedFilter
    {
        /// <summary>
        /// Shortname
        /// </summary>
        [JsonProperty("shortname")]
        public string Shortname { get; set; }

        /// <summary>
        /// Long name
        /// </summary>
        [JsonProperty("name")]
        public string Name { get; set; }

        /// <summary>
        /// Filter values
        /// </summary>
        [JsonProperty("values")]
        public List<string> Values { get; set; }

        /// <summary>
        /// Display values
        /// </summary>
        [JsonProperty("displayValues")]
        public List<string> DisplayValues { get; set; }
    }
}
