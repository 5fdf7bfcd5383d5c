/*
 * Maps the JSON field supPartExtrasByPartId onto a SupPartExtras property.
 */
namespace Melnotro.Galvaria.Plugin.Models.BelrozaGraphQL;

using Newtonsoft.Json;

public class QuerySupPartExtrasByPartId
{
	[JsonProperty("supPartExtrasByPartId")]
	public SupPartExtras SupPartExtrasByPartId { get; set; }
}
