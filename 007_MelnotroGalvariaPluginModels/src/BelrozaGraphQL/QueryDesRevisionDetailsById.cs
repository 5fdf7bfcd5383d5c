/*
 * Maps the JSON field desRevisionDetailsById onto a DesRevisionDetails property.
 */
namespace Melnotro.Galvaria.Plugin.Models.BelrozaGraphQL;

using Newtonsoft.Json;

public class QueryDesRevisionDetailsById
{
	[JsonProperty("desRevisionDetailsById")]
	public DesRevisionDetails DesRevisionDetailsById { get; set; }
}
