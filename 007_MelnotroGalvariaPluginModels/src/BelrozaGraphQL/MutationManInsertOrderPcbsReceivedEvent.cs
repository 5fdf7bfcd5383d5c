/*
 * Maps the JSON field manInsertOrderPcbsReceivedEvent onto a ManOrder property via Newtonsoft.
 */
namespace Melnotro.Galvaria.Plugin.Models.BelrozaGraphQL;

using Newtonsoft.Json;

public class MutationManInsertOrderPcbsReceivedEvent
{
	[JsonProperty("manInsertOrderPcbsReceivedEvent")]
	public ManOrder ManInsertOrderPcbsReceivedEvent { get; set; }
}
