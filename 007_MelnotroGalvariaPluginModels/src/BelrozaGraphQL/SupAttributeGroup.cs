using System.Collections.Generic;
using Newtonsoft.Json;

namespace Melnotro.Galvaria.Plugin.Models.BelrozaGraphQL
{
    /// <summary>
    /// Group
    /// </summary>
    public class SupAttributeGroup
    {
        /// <summary>
        /// Group name
        /// </summary>
        [JsonProperty("name")]
        public string Name { get; set; }

        /// <summary>
        /// Attributes
        /// </summary>
        [JsonProperty("attributes")]
        public List<SupAttribute> Attributes { get; set; }
    }
}
