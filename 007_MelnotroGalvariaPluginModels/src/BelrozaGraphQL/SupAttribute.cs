using System;
using Newtonsoft.Json;

namespace Melnotro.Galvaria.Plugin.Models.BelrozaGraphQL
{
    /// <summary>
    /// Attribute
    /// </summary>
    public class SupAttribute
    {
        /// <summary>
        /// ID
        /// </summary>
        [JsonProperty("id")]
        public string Id { get; set; }

        /// <summary>
        /// Name
        /// </summary>
        [JsonProperty("name")]
        public string Name { get; set; }

        /// <summary>
        /// Shortname
        /// </summary>
        [JsonProperty("shortname")]
        public string Shortname { get; set; }

        /// <summary>
        /// For example: Resistors,Capacitors,Inductors,Crystal,[Device|Hardware|Datasheet],Batteries
        /// </summary>
        [JsonProperty("group")]
        public string Group { get; set; }
    }
}
