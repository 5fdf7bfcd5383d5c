/*
 * Maps the JSON field manInsertOrderShippedEvent onto a ManOrder property via Newtonsoft.
 */
namespace Melnotro.Galvaria.Plugin.Models.BelrozaGraphQL;

using Newtonsoft.Json;

public class MutationManInsertOrderShippedEvent
{
	[JsonProperty("manInsertOrderShippedEvent")]
	public ManOrder ManInsertOrderShippedEvent { get; set; }
}
