/*
 * Holds the per-item errors from terminating workflows, using DesTerminateWorkflowsError rather
 * than DesPayloadError.
 */
using System.Collections.Generic;
using System.Text.Json;
using System.Text.Json.Serialization;

using Newtonsoft.Json;

namespace Melnotro.Galvaria.Plugin.Models.BelrozaGraphQL
{
    public class DesTerminateWorkflowsPayload
    {
        [JsonProperty("errors")]
        public List<DesTerminateWorkflowsError> Errors { get; set; }
    }
}
