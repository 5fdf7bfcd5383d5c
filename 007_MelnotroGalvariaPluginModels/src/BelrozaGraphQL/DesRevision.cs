/*
 * Pairs a revision id with its detail record, each read from the JSON key of the same name.
 */
using System.Text.Json;
using System.Text.Json.Serialization;

using Newtonsoft.Json;

namespace Melnotro.Galvaria.Plugin.Models.BelrozaGraphQL
{
    public class DesRevision
    {
        [JsonProperty("details")]
        public DesRevisionDetails Details { get; set; }

        [JsonProperty("id")]
        public string Id { get; set; }
    }
}
