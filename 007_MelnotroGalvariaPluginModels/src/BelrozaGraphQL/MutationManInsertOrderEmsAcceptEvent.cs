/*
 * Maps the JSON field manInsertOrderEmsAcceptEvent onto a ManOrder property via Newtonsoft.
 */
namespace Melnotro.Galvaria.Plugin.Models.BelrozaGraphQL;

using Newtonsoft.Json;

public class MutationManInsertOrderEmsAcceptEvent
{
	[JsonProperty("manInsertOrderEmsAcceptEvent")]
	public ManOrder ManInsertOrderEmsAcceptEvent { get; set; }
}
