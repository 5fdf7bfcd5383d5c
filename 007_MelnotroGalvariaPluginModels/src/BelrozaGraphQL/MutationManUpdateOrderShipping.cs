/*
 * Maps the JSON field manUpdateOrderShipping onto a ManOrder property.
 */
namespace Melnotro.Galvaria.Plugin.Models.BelrozaGraphQL;

using Newtonsoft.Json;

public class MutationManUpdateOrderShipping
{
	[JsonProperty("manUpdateOrderShipping")]
	public ManOrder ManUpdateOrderShipping { get; set; }
}
