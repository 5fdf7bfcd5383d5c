/*
 * Maps the JSON field desComponentById onto a DesComponent property.
 */
namespace Melnotro.Galvaria.Plugin.Models.BelrozaGraphQL;

using Newtonsoft.Json;

public class QueryDesComponentById
{
	[JsonProperty("desComponentById")]
	public DesComponent DesComponentById { get; set; }
}
