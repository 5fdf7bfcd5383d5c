/*
 * Maps the JSON field desProjectIdFromAfsId onto a project id payload.
 */
namespace Melnotro.Galvaria.Plugin.Models.BelrozaGraphQL;
using Newtonsoft.Json;

public class QueryDesProjectIdFromAfsId
{
	[JsonProperty("desProjectIdFromAfsId")]
	public DesProjectIdPayload DesProjectIdFromAfsId { get; set; }
}
