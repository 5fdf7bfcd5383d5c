/*
 * Maps the JSON field supSuggest onto a list of SupSuggestion objects.
 */
namespace Melnotro.Galvaria.Plugin.Models.BelrozaGraphQL;

using System.Collections.Generic;
using Newtonsoft.Json;

public class QuerySupSuggest
{
	[JsonProperty("supSuggest")]
	public List<SupSuggestion> SupSuggest { get; set; }
}
