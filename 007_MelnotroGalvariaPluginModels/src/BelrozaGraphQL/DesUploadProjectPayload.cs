/*
 * Returns the id of an uploaded project with any errors; either one stays null when its JSON key
 * is missing.
 */
using System.Collections.Generic;
using System.Text.Json;
using System.Text.Json.Serialization;

using Newtonsoft.Json;

namespace Melnotro.Galvaria.Plugin.Models.BelrozaGraphQL
{
    public class DesUploadProjectPayload
    {
        [JsonProperty("projectId")]
        public string ProjectId { get; set; }

        [JsonProperty("errors")]
        public List<DesPayloadError> Errors { get; set; }
    }
}
