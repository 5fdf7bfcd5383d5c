/*
 * Maps the JSON field supManufacturers onto a list of SupCompany objects.
 */
namespace Melnotro.Galvaria.Plugin.Models.BelrozaGraphQL;

using System.Collections.Generic;
using Newtonsoft.Json;

public class QuerySupManufacturers
{
	[JsonProperty("supManufacturers")]
	public List<SupCompany> SupManufacturers { get; set; }
}
