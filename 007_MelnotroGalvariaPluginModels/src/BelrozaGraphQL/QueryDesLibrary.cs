/*
 * Maps the JSON field desLibrary onto a DesLibrary property.
 */
namespace Melnotro.Galvaria.Plugin.Models.BelrozaGraphQL;

using Newtonsoft.Json;

public class QueryDesLibrary
{
	[JsonProperty("desLibrary")]
	public DesLibrary DesLibrary { get; set; }
}
