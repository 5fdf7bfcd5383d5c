/*
 * Maps the JSON field manUpdateOrderQty onto a ManOrder property.
 */
namespace Melnotro.Galvaria.Plugin.Models.BelrozaGraphQL;

using Newtonsoft.Json;
public class MutationManUpdateOrderQty
{
	[JsonProperty("manUpdateOrderQty")]
	public ManOrder ManUpdateOrderQty { get; set; }
}
