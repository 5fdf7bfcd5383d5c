/*
 * Describes one workspace: its id, name, URL string, description and default flag. It also holds
 * the workspace's location, library, team, projects, workflow definitions and workflows.
 */
using System.Collections.Generic;
using System.Text.Json;
using System.Text.Json.Serialization;

using Newtonsoft.Json;

namespace Melnotro.Galvaria.Plugin.Models.BelrozaGraphQL
{
    public class DesWorkspace
    {
        [JsonProperty("id")]
        public string Id { get; set; }

        /// <summary>
        /// Holds the workspace's location, including its API and files service URL strings.
        /// </summary>
        [JsonProperty("location")]
        public DesWorkspaceLocation Location { get; set; }

        [JsonProperty("library")]
        public DesLibrary Library { get; set; }

        [JsonProperty("team")]
        public DesTeam Team { get; set; }

        [JsonProperty("projects")]
        public List<DesProject> Projects { get; set; }

        [JsonProperty("workflowDefinitions")]
        public List<DesWorkflowDefinition> WorkflowDefinitions { get; set; }

        [JsonProperty("workflows")]
        public List<DesWorkflow> Workflows { get; set; }

        [JsonProperty("name")]
        public string Name { get; set; }

        [JsonProperty("url")]
        public string Url { get; set; }

        [JsonProperty("description")]
        public string Description { get; set; }

        /// <summary>
        /// This is a plain bool, so a missing isDefault reads as false, not as unknown.
        /// </summary>
        [JsonProperty("isDefault")]
        public bool IsDefault { get; set; }
    }
}
