/*
 * Pairs one Id string with a list of user id strings, sent under the id and userIds keys; UserIds
 * left unset is null, not an empty list.
 */
#pragma warning disable 1591

namespace Melnotro.Galvaria.Plugin.Models.BelrozaGraphQL
{
    public class DesAddUsersToGroupInput
    {
        [Newtonsoft.Json.JsonProperty("id", Required = Newtonsoft.Json.Required.Default)]
        public string Id { get; set; }
        
        [Newtonsoft.Json.JsonProperty("userIds", Required = Newtonsoft.Json.Required.Default)]
        public System.Collections.Generic.IEnumerable<string> UserIds { get; set; }
    }
}

#pragma warning restore 1591
