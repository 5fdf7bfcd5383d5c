/*
 * Describes a workflow definition with its id, name, creator, creation time and the variables it
 * declares.
 */
using System;
using System.Collections.Generic;
using System.Text.Json;
using System.Text.Json.Serialization;

using Newtonsoft.Json;

namespace Melnotro.Galvaria.Plugin.Models.BelrozaGraphQL
{
    public class DesWorkflowDefinition
    {
        [JsonProperty("variables")]
        public List<DesWorkflowVariable> Variables { get; set; }

        [JsonProperty("workflowDefinitionId")]
        public string WorkflowDefinitionId { get; set; }

        [JsonProperty("name")]
        public string Name { get; set; }

        [JsonProperty("createdBy")]
        public string CreatedBy { get; set; }

        /// <summary>
        /// A missing createdAt leaves DateTime.MinValue; a null one makes Newtonsoft.Json throw.
        /// </summary>
        [JsonProperty("createdAt")]
        public DateTime CreatedAt { get; set; }
    }
}
