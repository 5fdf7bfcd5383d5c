/*
 * Maps the JSON field manInsertOrderPartsReceivedEvent onto a ManOrder property via a Newtonsoft
 * attribute.
 */
namespace Melnotro.Galvaria.Plugin.Models.BelrozaGraphQL;

using Newtonsoft.Json;

public class MutationManInsertOrderPartsReceivedEvent
{
	[JsonProperty("manInsertOrderPartsReceivedEvent")]
	public ManOrder ManInsertOrderPartsReceivedEvent { get; set; }
}
