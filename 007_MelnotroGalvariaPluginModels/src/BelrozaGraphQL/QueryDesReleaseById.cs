/*
 * Maps the JSON field desReleaseById onto a DesRelease property.
 */
namespace Melnotro.Galvaria.Plugin.Models.BelrozaGraphQL;

using Newtonsoft.Json;

public class QueryDesReleaseById
{
	[JsonProperty("desReleaseById")]
	public DesRelease DesReleaseById { get; set; }
}
