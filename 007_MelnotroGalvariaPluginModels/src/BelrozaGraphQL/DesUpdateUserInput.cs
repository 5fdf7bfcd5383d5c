/*
 * Carries a workspace URL, a user id and first and last names; unlike the create input it has no
 * user name, password or email members.
 */
#pragma warning disable 1591

namespace Melnotro.Galvaria.Plugin.Models.BelrozaGraphQL
{
    public class DesUpdateUserInput
    {
        [Newtonsoft.Json.JsonProperty("workspaceUrl", Required = Newtonsoft.Json.Required.Default)]
        public string WorkspaceUrl { get; set; }
        
        [Newtonsoft.Json.JsonProperty("userId", Required = Newtonsoft.Json.Required.Default)]
        public string UserId { get; set; }
        
        [Newtonsoft.Json.JsonProperty("firstName", Required = Newtonsoft.Json.Required.Default)]
        public string FirstName { get; set; }
        
        [Newtonsoft.Json.JsonProperty("lastName", Required = Newtonsoft.Json.Required.Default)]
        public string LastName { get; set; }
    }
}

#pragma warning restore 1591
