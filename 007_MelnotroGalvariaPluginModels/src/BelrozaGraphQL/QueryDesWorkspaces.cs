/*
 * Maps the JSON key desWorkspaces to a DesWorkspace list, which is null when the key is absent.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace Melnotro.Galvaria.Plugin.Models.BelrozaGraphQL
{
    public class QueryDesWorkspaces
    {
        [JsonProperty("desWorkspaces")]
        public List<DesWorkspace> DesWorkspaces { get; set; }
    }
}
