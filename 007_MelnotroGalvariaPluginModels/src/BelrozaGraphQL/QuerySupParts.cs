/*
 * Maps the JSON field supParts onto a list of SupPart objects.
 */
namespace Melnotro.Galvaria.Plugin.Models.BelrozaGraphQL;

using System.Collections.Generic;
using Newtonsoft.Json;

public class QuerySupParts
{
	[JsonProperty("supParts")]
	public List<SupPart> SupParts { get; set; }
}
