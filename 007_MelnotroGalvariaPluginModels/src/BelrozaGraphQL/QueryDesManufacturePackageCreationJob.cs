/*
 * Maps the JSON field desManufacturePackageCreationJob onto a typed job property of the same name.
 */
namespace Melnotro.Galvaria.Plugin.Models.BelrozaGraphQL;

using Newtonsoft.Json;

public class QueryDesManufacturePackageCreationJob
{
	[JsonProperty("desManufacturePackageCreationJob")]
	public DesManufacturePackageCreationJob DesManufacturePackageCreationJob { get; set; }
}
