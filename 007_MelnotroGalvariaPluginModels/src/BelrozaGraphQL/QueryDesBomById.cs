/*
 * Maps the JSON field desBomById onto a DesBom property.
 */
namespace Melnotro.Galvaria.Plugin.Models.BelrozaGraphQL;

using Newtonsoft.Json;

public class QueryDesBomById
{
	[JsonProperty("desBomById")]
	public DesBom DesBomById { get; set; }
}
