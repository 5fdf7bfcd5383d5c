/*
 * Maps the JSON field supSearch onto a part result set.
 */
namespace Melnotro.Galvaria.Plugin.Models.BelrozaGraphQL;

using Newtonsoft.Json;

public class QuerySupSearch
{
	[JsonProperty("supSearch")]
	public SupPartResultSet SupSearch { get; set; }
}
