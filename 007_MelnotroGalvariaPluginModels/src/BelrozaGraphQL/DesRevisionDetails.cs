/*
 * Holds the detail fields of one revision: its lifecycle state, its parent and child counts, the
 * downloadable files it references, and its text fields.
 */
using System.Collections.Generic;
using System.Text.Json;
using System.Text.Json.Serialization;

using Newtonsoft.Json;

namespace Melnotro.Galvaria.Plugin.Models.BelrozaGraphQL
{
    public class DesRevisionDetails
    {
        [JsonProperty("lifeCycleState")]
        public DesLifeCycleState LifeCycleState { get; set; }

        /// <summary>
        /// Stays 0 when the JSON omits childCount, so 0 can mean either no children or an absent
        /// value; ParentCount below behaves the same way.
        /// </summary>
        [JsonProperty("childCount")]
        public int ChildCount { get; set; }

        [JsonProperty("references")]
        public List<DesDownloadableFile> References { get; set; }

        [JsonProperty("parentCount")]
        public int ParentCount { get; set; }

        [JsonProperty("id")]
        public string Id { get; set; }

        [JsonProperty("description")]
        public string Description { get; set; }

        [JsonProperty("comment")]
        public string Comment { get; set; }
    }
}
