/*
 * Maps the JSON field manRapidQuoteRequest onto a typed request property.
 */
namespace Melnotro.Galvaria.Plugin.Models.BelrozaGraphQL;

using Newtonsoft.Json;

public class QueryManRapidQuoteRequest
{
	[JsonProperty("manRapidQuoteRequest")]
	public ManRapidQuoteRequest ManRapidQuoteRequest { get; set; }
}
