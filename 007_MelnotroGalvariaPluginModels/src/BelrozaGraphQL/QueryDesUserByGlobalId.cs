/*
 * Maps the JSON field desUserByGlobalId onto a DesUser property.
 */
namespace Melnotro.Galvaria.Plugin.Models.BelrozaGraphQL;

using Newtonsoft.Json;

public class QueryDesUserByGlobalId
{
	[JsonProperty("desUserByGlobalId")]
	public DesUser DesUserByGlobalId { get; set; }
}
