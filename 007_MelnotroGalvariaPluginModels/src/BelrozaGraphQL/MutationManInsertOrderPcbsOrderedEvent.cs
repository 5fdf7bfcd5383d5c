/*
 * Maps the JSON field manInsertOrderPcbsOrderedEvent onto a ManOrder property via Newtonsoft.
 */
namespace Melnotro.Galvaria.Plugin.Models.BelrozaGraphQL;

using Newtonsoft.Json;

public class MutationManInsertOrderPcbsOrderedEvent
{
	[JsonProperty("manInsertOrderPcbsOrderedEvent")]
	public ManOrder ManInsertOrderPcbsOrderedEvent { get; set; }
}
