/*
 * Holds errors reported for a release-component operation; the list is null when the JSON omits
 * them.
 */
using System.Collections.Generic;
using System.Text.Json;
using System.Text.Json.Serialization;

using Newtonsoft.Json;

namespace Melnotro.Galvaria.Plugin.Models.BelrozaGraphQL
{
    public class DesReleaseComponentPayload
    {
        [JsonProperty("errors")]
        public List<DesPayloadError> Errors { get; set; }
    }
}
