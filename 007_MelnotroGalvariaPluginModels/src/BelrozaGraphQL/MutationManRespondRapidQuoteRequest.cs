/*
 * Reads the JSON field manRespondRapidQuoteRequest as a plain string value.
 */
namespace Melnotro.Galvaria.Plugin.Models.BelrozaGraphQL;

using Newtonsoft.Json;

public class MutationManRespondRapidQuoteRequest
{
	[JsonProperty("manRespondRapidQuoteRequest")]
	public string ManRespondRapidQuoteRequest { get; set; }
}
