/*
 * Maps the JSON key desLifeCycleDefinitions to a list of DesLifeCycleDefinition; an absent key
 * leaves the list null.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace Melnotro.Galvaria.Plugin.Models.BelrozaGraphQL
{
    public class QueryDesLifeCycleDefinitions
    {
        [JsonProperty("desLifeCycleDefinitions")]
        public List<DesLifeCycleDefinition> DesLifeCycleDefinitions { get; set; }
    }
}
