/*
 * Pairs a workspaceUrl with a userId string, without the group-style single id key.
 */
#pragma warning disable 1591

namespace Melnotro.Galvaria.Plugin.Models.BelrozaGraphQL
{
    public class DesDeleteUserInput
    {
        [Newtonsoft.Json.JsonProperty("workspaceUrl", Required = Newtonsoft.Json.Required.Default)]
        public string WorkspaceUrl { get; set; }
        
        [Newtonsoft.Json.JsonProperty("userId", Required = Newtonsoft.Json.Required.Default)]
        public string UserId { get; set; }
    }
}

#pragma warning restore 1591
