/*
 * Maps the JSON field desRemoveUsersFromGroup onto a typed payload property with Newtonsoft.
 */
namespace Melnotro.Galvaria.Plugin.Models.BelrozaGraphQL;

using Newtonsoft.Json;

public class MutationDesRemoveUsersFromGroup
{
	[JsonProperty("desRemoveUsersFromGroup")]
	public DesRemoveUsersFromGroupPayload DesRemoveUsersFromGroup { get; set; }
}
