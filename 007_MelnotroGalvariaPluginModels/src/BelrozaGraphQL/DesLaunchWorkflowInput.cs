/*
 * Gathers the data to launch a workflow: the workspace URL, a workflow definition id, a name, a
 * list of typed variables and a separate list of attachment variables.
 */
#pragma warning disable 1591

namespace Melnotro.Galvaria.Plugin.Models.BelrozaGraphQL
{
    public class DesLaunchWorkflowInput
    {
        [Newtonsoft.Json.JsonProperty("workspaceUrl", Required = Newtonsoft.Json.Required.Default)]
        public string WorkspaceUrl { get; set; }
        
        [Newtonsoft.Json.JsonProperty("workflowDefinitionId", Required = Newtonsoft.Json.Required.Default)]
        public string WorkflowDefinitionId { get; set; }
        
        [Newtonsoft.Json.JsonProperty("name", Required = Newtonsoft.Json.Required.Default)]
        public string Name { get; set; }
        
        /// <summary>
        /// Variables and Attachments are separate lists: each variable holds string valueType,
        /// constraint, name and value, while each attachment holds a name and a list of file
        /// strings.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("variables", Required = Newtonsoft.Json.Required.Default)]
        public System.Collections.Generic.IEnumerable<DesWorkflowVariableInput> Variables { get; set; }
        
        [Newtonsoft.Json.JsonProperty("attachments", Required = Newtonsoft.Json.Required.Default)]
        public System.Collections.Generic.IEnumerable<DesWorkflowAttachmentVariableInput> Attachments { get; set; }
    }
}

#pragma warning restore 1591
