/*
 * Maps the JSON field supCategories onto a list of SupCategory objects.
 */
namespace Melnotro.Galvaria.Plugin.Models.BelrozaGraphQL;

using System.Collections.Generic;
using Newtonsoft.Json;

public class QuerySupCategories
{
	[JsonProperty("supCategories")]
	public List<SupCategory> SupCategories { get; set; }
}
