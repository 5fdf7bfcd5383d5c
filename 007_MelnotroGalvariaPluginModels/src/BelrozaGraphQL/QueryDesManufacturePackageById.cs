/*
 * Maps the JSON field desManufacturePackageById onto a DesManufacturePackage property.
 */
namespace Melnotro.Galvaria.Plugin.Models.BelrozaGraphQL;

using Newtonsoft.Json;

public class QueryDesManufacturePackageById
{
	[JsonProperty("desManufacturePackageById")]
	public DesManufacturePackage DesManufacturePackageById { get; set; }
}
