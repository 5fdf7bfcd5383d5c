/*
 * Pairs an attachment name with a list of file strings; Files left unset is null, not an empty
 * list.
 */
#pragma warning disable 1591

namespace Melnotro.Galvaria.Plugin.Models.BelrozaGraphQL
{
    public class DesWorkflowAttachmentVariableInput
    {
        [Newtonsoft.Json.JsonProperty("name", Required = Newtonsoft.Json.Required.Default)]
        public string Name { get; set; }
        
        [Newtonsoft.Json.JsonProperty("files", Required = Newtonsoft.Json.Required.Default)]
        public System.Collections.Generic.IEnumerable<string> Files { get; set; }
    }
}

#pragma warning restore 1591
