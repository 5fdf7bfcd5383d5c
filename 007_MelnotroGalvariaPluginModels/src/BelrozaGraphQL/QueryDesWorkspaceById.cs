/*
 * Maps the JSON key desWorkspaceById to one DesWorkspace, which is null when the key is absent.
 */
using Newtonsoft.Json;

namespace Melnotro.Galvaria.Plugin.Models.BelrozaGraphQL
{
    public class QueryDesWorkspaceById
    {
        [JsonProperty("desWorkspaceById")]
        public DesWorkspace DesWorkspaceById { get; set; }
    }
}
