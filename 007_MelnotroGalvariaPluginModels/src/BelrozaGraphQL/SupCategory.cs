/*
 * Describes one category node for Json.NET: Id, ParentId and Path place it in a tree, and
 * Ancestors and Children nest further SupCategory objects as deep as the JSON goes.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace Melnotro.Galvaria.Plugin.Models.BelrozaGraphQL
{
    public class SupCategory
    {
        [JsonProperty("id")]
        public string Id { get; set; }
        
        [JsonProperty("parentId")]
        public string ParentId { get; set; }
        
        [JsonProperty("name")]
        public string Name { get; set; }
        
        [JsonProperty("ancestors")]
        public List<SupCategory> Ancestors { get; set; }
        
        [JsonProperty("children")]
        public List<SupCategory> Children { get; set; }
        
        [JsonProperty("path")]
        public string Path { get; set; }
        
        [JsonProperty("relevantAttributes")]
        public List<SupAttribute> RelevantAttributes { get; set; }
        
        [JsonProperty("blurb")]
        public SupBlurb Blurb { get; set; }
        
        /// <summary>
        /// NumParts is a non-nullable int, so a missing key leaves 0, and a JSON null makes
        /// Json.NET throw instead of deserializing.
        /// </summary>
        [JsonProperty("numParts")]
        public int NumParts { get; set; }
    }
}
