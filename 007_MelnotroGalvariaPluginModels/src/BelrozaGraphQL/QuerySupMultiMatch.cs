/*
 * Maps the JSON field supMultiMatch onto a list of SupPartMatch objects.
 */
namespace Melnotro.Galvaria.Plugin.Models.BelrozaGraphQL;

using System.Collections.Generic;
using Newtonsoft.Json;

public class QuerySupMultiMatch
{
	[JsonProperty("supMultiMatch")]
	public List<SupPartMatch> SupMultiMatch { get; set; }
}
