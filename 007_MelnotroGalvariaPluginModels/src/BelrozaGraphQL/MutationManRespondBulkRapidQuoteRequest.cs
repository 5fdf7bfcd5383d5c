/*
 * Reads the JSON field manRespondBulkRapidQuoteRequest as a plain string value.
 */
namespace Melnotro.Galvaria.Plugin.Models.BelrozaGraphQL;

using Newtonsoft.Json;

public class MutationManRespondBulkRapidQuoteRequest
{
	[JsonProperty("manRespondBulkRapidQuoteRequest")]
	public string ManRespondBulkRapidQuoteRequest { get; set; }
}
