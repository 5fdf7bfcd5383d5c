/*
 * Maps the JSON field manCreateOrder onto a typed response property.
 */
namespace Melnotro.Galvaria.Plugin.Models.BelrozaGraphQL;

using Newtonsoft.Json;

public class MutationManCreateOrder
{
	[JsonProperty("manCreateOrder")]
	public ManCreateOrderResponse ManCreateOrder { get; set; }
}
