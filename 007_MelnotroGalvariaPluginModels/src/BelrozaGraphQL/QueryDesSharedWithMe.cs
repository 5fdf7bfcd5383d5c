/*
 * Maps the JSON field desSharedWithMe onto a DesSharedWithMe property.
 */
namespace Melnotro.Galvaria.Plugin.Models.BelrozaGraphQL;

using Newtonsoft.Json;

public class QueryDesSharedWithMe
{
	[JsonProperty("desSharedWithMe")]
	public DesSharedWithMe DesSharedWithMe { get; set; }
}
