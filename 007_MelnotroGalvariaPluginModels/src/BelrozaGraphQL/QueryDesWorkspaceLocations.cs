/*
 * Maps the JSON key desWorkspaceLocations to a DesWorkspaceLocation list; an absent key leaves the
 * list null.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace Melnotro.Galvaria.Plugin.Models.BelrozaGraphQL
{
    public class QueryDesWorkspaceLocations
    {
        [JsonProperty("desWorkspaceLocations")]
        public List<DesWorkspaceLocation> DesWorkspaceLocations { get; set; }
    }
}
