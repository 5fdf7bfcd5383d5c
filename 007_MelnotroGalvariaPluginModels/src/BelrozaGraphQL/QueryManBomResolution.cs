/*
 * Maps the JSON field manBomResolution onto a ManBomResolution property.
 */
namespace Melnotro.Galvaria.Plugin.Models.BelrozaGraphQL;

using Newtonsoft.Json;

public class QueryManBomResolution
{
	[JsonProperty("manBomResolution")]
	public ManBomResolution ManBomResolution { get; set; }
}
