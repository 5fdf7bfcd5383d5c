/*
 * Maps the JSON field manInsertOrderConsignmentDetailsEvent onto a ManOrder property via a
 * Newtonsoft attribute.
 */
namespace Melnotro.Galvaria.Plugin.Models.BelrozaGraphQL;

using Newtonsoft.Json;

public class MutationManInsertOrderConsignmentDetailsEvent
{
	[JsonProperty("manInsertOrderConsignmentDetailsEvent")]
	public ManOrder ManInsertOrderConsignmentDetailsEvent { get; set; }
}
