/*
 * Returns the component id from a revision parameter update together with any errors; either one
 * is null when its JSON key is absent.
 */
using System.Collections.Generic;
using System.Text.Json;
using System.Text.Json.Serialization;

using Newtonsoft.Json;

namespace Melnotro.Galvaria.Plugin.Models.BelrozaGraphQL
{
    public class DesUpdateComponentRevisionParametersPayload
    {
        [JsonProperty("componentId")]
        public string ComponentId { get; set; }

        [JsonProperty("errors")]
        public List<DesPayloadError> Errors { get; set; }
    }
}
