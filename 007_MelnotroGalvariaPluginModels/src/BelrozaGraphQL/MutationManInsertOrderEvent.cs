/*
 * Maps the JSON field manInsertOrderEvent onto a ManOrder property.
 */
namespace Melnotro.Galvaria.Plugin.Models.BelrozaGraphQL;

using Newtonsoft.Json;

public class MutationManInsertOrderEvent
{
	[JsonProperty("manInsertOrderEvent")]
	public ManOrder ManInsertOrderEvent { get; set; }
}
