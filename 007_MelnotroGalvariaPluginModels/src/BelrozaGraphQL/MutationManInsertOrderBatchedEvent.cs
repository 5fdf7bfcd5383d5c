/*
 * Maps the JSON field manInsertOrderBatchedEvent onto a ManOrder property via Newtonsoft.
 */
namespace Melnotro.Galvaria.Plugin.Models.BelrozaGraphQL;

using Newtonsoft.Json;

public class MutationManInsertOrderBatchedEvent
{
	[JsonProperty("manInsertOrderBatchedEvent")]
	public ManOrder ManInsertOrderBatchedEvent { get; set; }
}
