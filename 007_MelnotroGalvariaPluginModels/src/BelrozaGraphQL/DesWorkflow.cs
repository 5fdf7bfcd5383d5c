/*
 * Describes one workflow instance: its variables, its state and status strings, its assignee and
 * creator, and its process definition id and name. It also holds the workflow's creation,
 * modification and end times.
 */
using System;
using System.Collections.Generic;
using System.Text.Json;
using System.Text.Json.Serialization;

using Newtonsoft.Json;

namespace Melnotro.Galvaria.Plugin.Models.BelrozaGraphQL
{
    public class DesWorkflow
    {
        [JsonProperty("variables")]
        public List<DesWorkflowVariable> Variables { get; set; }

        /// <summary>
        /// ModifiedAt and CreatedAt are non-nullable, so an absent key yields DateTime.MinValue,
        /// and an explicit null makes Newtonsoft.Json throw.
        /// </summary>
        [JsonProperty("modifiedAt")]
        public DateTime ModifiedAt { get; set; }

        [JsonProperty("workflowId")]
        public string WorkflowId { get; set; }

        [JsonProperty("state")]
        public string State { get; set; }

        [JsonProperty("assignee")]
        public string Assignee { get; set; }

        [JsonProperty("createdBy")]
        public string CreatedBy { get; set; }

        [JsonProperty("createdAt")]
        public DateTime CreatedAt { get; set; }

        /// <summary>
        /// This property is nullable, so a workflow with no end time keeps null here.
        /// </summary>
        [JsonProperty("endedAt")]
        public DateTime? EndedAt { get; set; }

        [JsonProperty("name")]
        public string Name { get; set; }

        [JsonProperty("processDefinitionId")]
        public string ProcessDefinitionId { get; set; }

        [JsonProperty("processDefinitionName")]
        public string ProcessDefinitionName { get; set; }

        [JsonProperty("status")]
        public string Status { get; set; }
    }
}
