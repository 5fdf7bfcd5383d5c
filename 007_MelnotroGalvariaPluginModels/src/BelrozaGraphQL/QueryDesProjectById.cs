/*
 * Maps the JSON field desProjectById onto a DesProject property.
 */
namespace Melnotro.Galvaria.Plugin.Models.BelrozaGraphQL;
using Newtonsoft.Json;

public class QueryDesProjectById
{
	[JsonProperty("desProjectById")]
	public DesProject DesProjectById { get; set; }
}
