/*
 * Maps the JSON field desCreateUserGroup onto a typed payload property.
 */
namespace Melnotro.Galvaria.Plugin.Models.BelrozaGraphQL;

using Newtonsoft.Json;

public class MutationDesCreateUserGroup
{
	[JsonProperty("desCreateUserGroup")]
	public DesCreateUserGroupPayload DesCreateUserGroup { get; set; }
}
