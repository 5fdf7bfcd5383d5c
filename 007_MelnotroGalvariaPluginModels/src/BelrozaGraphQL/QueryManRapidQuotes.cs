/*
 * Maps the JSON field manRapidQuotes onto a rapid quote response property.
 */
namespace Melnotro.Galvaria.Plugin.Models.BelrozaGraphQL;

using Newtonsoft.Json;

public class QueryManRapidQuotes
{
	[JsonProperty("manRapidQuotes")]
	public ManRapidQuoteResponse ManRapidQuotes { get; set; }
}
