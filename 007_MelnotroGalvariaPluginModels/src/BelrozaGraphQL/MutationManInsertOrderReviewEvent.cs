/*
 * Maps the JSON field manInsertOrderReviewEvent onto a ManOrder property via Newtonsoft.
 */
namespace Melnotro.Galvaria.Plugin.Models.BelrozaGraphQL;

using Newtonsoft.Json;

public class MutationManInsertOrderReviewEvent
{
	[JsonProperty("manInsertOrderReviewEvent")]
	public ManOrder ManInsertOrderReviewEvent { get; set; }
}
