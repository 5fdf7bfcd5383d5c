/*
 * Groups named SupDocument entries; SupPart holds a list of these under documentCollections.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace Melnotro.Galvaria.Plugin.Models.BelrozaGraphQL
{
    public class SupDocumentCollection
    {
        [JsonProperty("name")]
        public string Name { get; set; }
        
        [JsonProperty("documents")]
        public List<SupDocument> Documents { get; set; }
    }
}
