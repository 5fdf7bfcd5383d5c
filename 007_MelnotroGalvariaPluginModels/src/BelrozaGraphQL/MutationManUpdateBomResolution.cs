/*
 * Maps the JSON field manUpdateBomResolution onto a ManBomResolution property.
 */
namespace Melnotro.Galvaria.Plugin.Models.BelrozaGraphQL;

using Newtonsoft.Json;

public class MutationManUpdateBomResolution
{
	[JsonProperty("manUpdateBomResolution")]
	public ManBomResolution ManUpdateBomResolution { get; set; }
}
