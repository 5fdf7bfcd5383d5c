/*
 * Maps the JSON field manCreateAssembly onto a typed response property.
 */
namespace Melnotro.Galvaria.Plugin.Models.BelrozaGraphQL;

using Newtonsoft.Json;

public class MutationManCreateAssembly
{
	[JsonProperty("manCreateAssembly")]
	public ManCreateAssemblyResponse ManCreateAssembly { get; set; }
}
