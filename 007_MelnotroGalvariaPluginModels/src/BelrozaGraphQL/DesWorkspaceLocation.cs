/*
 * Names a workspace location and keeps two service address strings, one for the API service and
 * one for the files service.
 */
using System.Text.Json;
using System.Text.Json.Serialization;

using Newtonsoft.Json;

namespace Melnotro.Galvaria.Plugin.Models.BelrozaGraphQL
{
    public class DesWorkspaceLocation
    {
        [JsonProperty("name")]
        public string Name { get; set; }

        [JsonProperty("apiServiceUrl")]
        public string ApiServiceUrl { get; set; }

        [JsonProperty("filesServiceUrl")]
        public string FilesServiceUrl { get; set; }
    }
}
