/*
 * Maps the JSON field manInsertOrderShipUpdateEvent onto a ManOrder property via Newtonsoft.
 */
namespace Melnotro.Galvaria.Plugin.Models.BelrozaGraphQL;

using Newtonsoft.Json;

public class MutationManInsertOrderShipUpdateEvent
{
	[JsonProperty("manInsertOrderShipUpdateEvent")]
	public ManOrder ManInsertOrderShipUpdateEvent { get; set; }
}
