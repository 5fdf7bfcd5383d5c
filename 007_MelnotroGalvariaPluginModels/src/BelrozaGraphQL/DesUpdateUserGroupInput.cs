/*
 * Holds a group Id and a new Name, both plain strings.
 */
#pragma warning disable 1591

namespace Melnotro.Galvaria.Plugin.Models.BelrozaGraphQL
{
    public class DesUpdateUserGroupInput
    {
        [Newtonsoft.Json.JsonProperty("id", Required = Newtonsoft.Json.Required.Default)]
        public string Id { get; set; }
        
        [Newtonsoft.Json.JsonProperty("name", Required = Newtonsoft.Json.Required.Default)]
        public string Name { get; set; }
    }
}

#pragma warning restore 1591
