/*
 * Maps the JSON field desCreateUser onto a typed payload property.
 */
namespace Melnotro.Galvaria.Plugin.Models.BelrozaGraphQL;

using Newtonsoft.Json;

public class MutationDesCreateUser
{
	[JsonProperty("desCreateUser")]
	public DesCreateUserPayload DesCreateUser { get; set; }
}
