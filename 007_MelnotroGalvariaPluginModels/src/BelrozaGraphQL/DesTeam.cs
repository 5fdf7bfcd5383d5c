/*
 * Lists a team's users and its user groups, each read as a list from the users and groups JSON
 * keys.
 */
using System.Collections.Generic;
using System.Text.Json;
using System.Text.Json.Serialization;

using Newtonsoft.Json;

namespace Melnotro.Galvaria.Plugin.Models.BelrozaGraphQL
{
    public class DesTeam
    {
        [JsonProperty("users")]
        public List<DesUser> Users { get; set; }

        [JsonProperty("groups")]
        public List<DesUserGroup> Groups { get; set; }
    }
}
