/*
 * Maps the JSON field supSpellingCorrection onto a list of SupSpellingCorrection objects, one per
 * array entry.
 */
namespace Melnotro.Galvaria.Plugin.Models.BelrozaGraphQL;

using System.Collections.Generic;
using Newtonsoft.Json;

public class QuerySupSpellingCorrection
{
	[JsonProperty("supSpellingCorrection")]
	public List<SupSpellingCorrection> SupSpellingCorrection { get; set; }
}
