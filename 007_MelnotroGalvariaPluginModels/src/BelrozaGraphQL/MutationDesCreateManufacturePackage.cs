/*
 * Maps the JSON field desCreateManufacturePackage onto a typed payload property through a
 * Newtonsoft attribute.
 */
namespace Melnotro.Galvaria.Plugin.Models.BelrozaGraphQL;

using Newtonsoft.Json;

public class MutationDesCreateManufacturePackage
{
	[JsonProperty("desCreateManufacturePackage")]
	public DesCreateManufacturePackagePayload DesCreateManufacturePackage { get; set; }
}
