/*
 * Holds a workspaceUrl and a token string under the workspaceUrl and token keys.
 */
#pragma warning disable 1591

namespace Melnotro.Galvaria.Plugin.Models.BelrozaGraphQL
{
    public class DesOnCommentUpdatedInput
    {
        [Newtonsoft.Json.JsonProperty("workspaceUrl", Required = Newtonsoft.Json.Required.Default)]
        public string WorkspaceUrl { get; set; }
        
        [Newtonsoft.Json.JsonProperty("token", Required = Newtonsoft.Json.Required.Default)]
        public string Token { get; set; }
    }
}

#pragma warning restore 1591
