/*
 * Maps the JSON field manAssembly onto a ManAssembly property.
 */
namespace Melnotro.Galvaria.Plugin.Models.BelrozaGraphQL;

using Newtonsoft.Json;

public class QueryManAssembly
{
	[JsonProperty("manAssembly")]
	public ManAssembly ManAssembly { get; set; }
}
