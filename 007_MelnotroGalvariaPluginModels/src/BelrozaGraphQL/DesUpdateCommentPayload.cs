/*
 * Holds errors reported after updating a comment; the list is null when the JSON omits them.
 */
using System.Collections.Generic;
using System.Text.Json;
using System.Text.Json.Serialization;

using Newtonsoft.Json;

namespace Melnotro.Galvaria.Plugin.Models.BelrozaGraphQL
{
    public class DesUpdateCommentPayload
    {
        [JsonProperty("errors")]
        public List<DesPayloadError> Errors { get; set; }
    }
}
