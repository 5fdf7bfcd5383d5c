/*
 * Maps the JSON field supAttributes onto a list of SupAttribute objects.
 */
namespace Melnotro.Galvaria.Plugin.Models.BelrozaGraphQL;

using System.Collections.Generic;
using Newtonsoft.Json;

public class QuerySupAttributes
{
	[JsonProperty("supAttributes")]
	public List<SupAttribute> SupAttributes { get; set; }
}
