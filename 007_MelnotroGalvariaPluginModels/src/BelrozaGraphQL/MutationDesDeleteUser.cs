/*
 * Maps the JSON field desDeleteUser onto a typed payload property.
 */
namespace Melnotro.Galvaria.Plugin.Models.BelrozaGraphQL;

using Newtonsoft.Json;

public class MutationDesDeleteUser
{
	[JsonProperty("desDeleteUser")]
	public DesDeleteUserPayload DesDeleteUser { get; set; }
}
