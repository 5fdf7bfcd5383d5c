/*
 * Pairs a workspaceUrl with a list of workflow id strings, so several workflows are named in one
 * request; a null list differs from an empty one.
 */
#pragma warning disable 1591

namespace Melnotro.Galvaria.Plugin.Models.BelrozaGraphQL
{
    public class DesTerminateWorkflowsInput
    {
        [Newtonsoft.Json.JsonProperty("workspaceUrl", Required = Newtonsoft.Json.Required.Default)]
        public string WorkspaceUrl { get; set; }
        
        [Newtonsoft.Json.JsonProperty("workflowIds", Required = Newtonsoft.Json.Required.Default)]
        public System.Collections.Generic.IEnumerable<string> WorkflowIds { get; set; }
    }
}

#pragma warning restore 1591
