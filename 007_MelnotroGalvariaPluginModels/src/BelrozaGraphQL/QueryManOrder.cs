/*
 * Maps the JSON field manOrder onto a ManOrder property.
 */
namespace Melnotro.Galvaria.Plugin.Models.BelrozaGraphQL;

using Newtonsoft.Json;

public class QueryManOrder
{
	[JsonProperty("manOrder")]
	public ManOrder ManOrder { get; set; }
}
