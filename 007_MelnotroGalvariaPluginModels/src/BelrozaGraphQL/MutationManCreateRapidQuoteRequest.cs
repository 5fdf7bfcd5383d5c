/*
 * Maps the JSON field manCreateRapidQuoteRequest onto a rapid quote response property.
 */
namespace Melnotro.Galvaria.Plugin.Models.BelrozaGraphQL;

using Newtonsoft.Json;

public class MutationManCreateRapidQuoteRequest
{
	[JsonProperty("manCreateRapidQuoteRequest")]
	public ManRapidQuoteResponse ManCreateRapidQuoteRequest { get; set; }
}
