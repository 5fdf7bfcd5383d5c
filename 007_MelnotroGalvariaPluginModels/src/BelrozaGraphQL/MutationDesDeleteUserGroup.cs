/*
 * Maps the JSON field desDeleteUserGroup onto a typed payload property.
 */
namespace Melnotro.Galvaria.Plugin.Models.BelrozaGraphQL;

using Newtonsoft.Json;

public class MutationDesDeleteUserGroup
{
	[JsonProperty("desDeleteUserGroup")]
	public DesDeleteUserGroupPayload DesDeleteUserGroup { get; set; }
}
