/*
 * Maps the JSON field desAddUsersToGroup onto a typed payload property.
 */
namespace Melnotro.Galvaria.Plugin.Models.BelrozaGraphQL;

using Newtonsoft.Json;

public class MutationDesAddUsersToGroup
{
	[JsonProperty("desAddUsersToGroup")]
	public DesAddUsersToGroupPayload DesAddUsersToGroup { get; set; }
}
