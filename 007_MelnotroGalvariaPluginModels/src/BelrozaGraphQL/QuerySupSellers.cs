/*
 * Maps the JSON field supSellers onto a list of SupCompany objects.
 */
namespace Melnotro.Galvaria.Plugin.Models.BelrozaGraphQL;

using System.Collections.Generic;
using Newtonsoft.Json;

public class QuerySupSellers
{
	[JsonProperty("supSellers")]
	public List<SupCompany> SupSellers { get; set; }
}
