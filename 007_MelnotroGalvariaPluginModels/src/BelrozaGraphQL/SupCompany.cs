/*
 * Maps a company object from JSON: its identity fields, alternative names in Aliases, and three
 * boolean flags.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace Melnotro.Galvaria.Plugin.Models.BelrozaGraphQL
{
    public class SupCompany
    {
        [JsonProperty("id")]
        public string Id { get; set; }
        
        [JsonProperty("name")]
        public string Name { get; set; }
        
        [JsonProperty("aliases")]
        public List<string> Aliases { get; set; }
        
        [JsonProperty("displayFlag")]
        public string DisplayFlag { get; set; }
        
        [JsonProperty("homepageUrl")]
        public string HomepageUrl { get; set; }
        
        [JsonProperty("slug")]
        public string Slug { get; set; }
        
        /// <summary>
        /// The three bool flags default to false when their keys are missing, so an absent flag and
        /// a false flag read the same; a JSON null for any of them makes Json.NET throw.
        /// </summary>
        [JsonProperty("isVerified")]
        public bool IsVerified { get; set; }
        
        [JsonProperty("isBroker")]
        public bool IsBroker { get; set; }
        
        [JsonProperty("isDistributorApi")]
        public bool IsDistributorApi { get; set; }
    }
}
