/*
 * Maps the JSON field manInsertOrderPartsOrderedEvent onto a ManOrder property via Newtonsoft.
 */
namespace Melnotro.Galvaria.Plugin.Models.BelrozaGraphQL;

using Newtonsoft.Json;

public class MutationManInsertOrderPartsOrderedEvent
{
	[JsonProperty("manInsertOrderPartsOrderedEvent")]
	public ManOrder ManInsertOrderPartsOrderedEvent { get; set; }
}
