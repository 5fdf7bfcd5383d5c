/*
 * Maps the JSON field manInsertOrderProcessStartEvent onto a ManOrder property via Newtonsoft.
 */
namespace Melnotro.Galvaria.Plugin.Models.BelrozaGraphQL;

using Newtonsoft.Json;

public class MutationManInsertOrderProcessStartEvent
{
	[JsonProperty("manInsertOrderProcessStartEvent")]
	public ManOrder ManInsertOrderProcessStartEvent { get; set; }
}
