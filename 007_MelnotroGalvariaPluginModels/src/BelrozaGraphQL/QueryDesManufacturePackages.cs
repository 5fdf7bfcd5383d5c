/*
 * Maps the JSON field desManufacturePackages onto a list of DesManufacturePackage objects, one per
 * array entry.
 */
namespace Melnotro.Galvaria.Plugin.Models.BelrozaGraphQL;

using System.Collections.Generic;
using Newtonsoft.Json;

public class QueryDesManufacturePackages
{
	[JsonProperty("desManufacturePackages")]
	public List<DesManufacturePackage> DesManufacturePackages { get; set; }
}
