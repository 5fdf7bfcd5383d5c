using System;
using Newtonsoft.Json;

namespace Melnotro.Galvaria.Plugin.Models.BelrozaGraphQL
{
    /// <summary>
    /// Quote violation
    /// </summary>
    public class ManViolation
    {
        /// <summary>
        /// Field
        /// </summary>
        [JsonProperty("field")]
        public string Field { get; set; }

        /// <summary>
        /// Violation type
        /// </summary>
        [JsonProperty("type")]
        public ManViolationType? Type { get; set; }

        /// <summary>
        /// Human readable description of violation
        /// </summary>
        [JsonProperty("description")]
        public string Description { get; set; }
    }
}
