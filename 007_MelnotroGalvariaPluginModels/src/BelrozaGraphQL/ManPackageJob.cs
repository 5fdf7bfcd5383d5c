/*
 * Holds a job's ID, status text and error messages, read from JSON by Newtonsoft.Json.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Melnotro.Galvaria.Plugin.Models.BelrozaGraphQL
{
    public class ManPackageJob
    {
        [JsonProperty("id")]
        public string Id { get; set; }

        [JsonProperty("status")]
        public string Status { get; set; }

        /// <summary>
        /// Stays null if the JSON omits "errors".
        /// </summary>
        [JsonProperty("errors")]
        public List<string> Errors { get; set; }
    }
}
