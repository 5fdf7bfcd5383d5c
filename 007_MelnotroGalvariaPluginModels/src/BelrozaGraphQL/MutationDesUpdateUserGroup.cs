/*
 * Maps the JSON field desUpdateUserGroup onto a typed payload property.
 */
namespace Melnotro.Galvaria.Plugin.Models.BelrozaGraphQL;

using Newtonsoft.Json;

public class MutationDesUpdateUserGroup
{
	[JsonProperty("desUpdateUserGroup")]
	public DesUpdateUserGroupPayload DesUpdateUserGroup { get; set; }
}
