/*
 * Maps the JSON field desReleaseComponent onto a typed payload property with Newtonsoft.
 */
namespace Melnotro.Galvaria.Plugin.Models.BelrozaGraphQL;

using Newtonsoft.Json;

public class MutationDesReleaseComponent
{
	[JsonProperty("desReleaseComponent")]
	public DesReleaseComponentPayload DesReleaseComponent { get; set; }
}
