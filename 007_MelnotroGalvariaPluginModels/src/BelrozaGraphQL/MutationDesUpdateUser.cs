/*
 * Maps the JSON field desUpdateUser onto a typed payload property.
 */
namespace Melnotro.Galvaria.Plugin.Models.BelrozaGraphQL;

using Newtonsoft.Json;

public class MutationDesUpdateUser
{
	[JsonProperty("desUpdateUser")]
	public DesUpdateUserPayload DesUpdateUser { get; set; }
}
