/*
 * Names a revision naming scheme and keeps its id, both read as plain strings from JSON.
 */
using System.Text.Json;
using System.Text.Json.Serialization;

using Newtonsoft.Json;

namespace Melnotro.Galvaria.Plugin.Models.BelrozaGraphQL
{
    public class DesRevisionNamingScheme
    {
        [JsonProperty("revisionNamingSchemeId")]
        public string RevisionNamingSchemeId { get; set; }

        [JsonProperty("name")]
        public string Name { get; set; }
    }
}
