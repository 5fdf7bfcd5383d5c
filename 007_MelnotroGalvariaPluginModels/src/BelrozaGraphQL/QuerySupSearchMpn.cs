/*
 * Maps the JSON field supSearchMpn onto a part result set.
 */
namespace Melnotro.Galvaria.Plugin.Models.BelrozaGraphQL;

using Newtonsoft.Json;

public class QuerySupSearchMpn
{
	[JsonProperty("supSearchMpn")]
	public SupPartResultSet SupSearchMpn { get; set; }
}
