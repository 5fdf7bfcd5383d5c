/*
 * Maps the JSON field manAcceptOrderQuote onto a ManOrder property.
 */
namespace Melnotro.Galvaria.Plugin.Models.BelrozaGraphQL;

using Newtonsoft.Json;

public class MutationManAcceptOrderQuote
{
	[JsonProperty("manAcceptOrderQuote")]
	public ManOrder ManAcceptOrderQuote { get; set; }
}
