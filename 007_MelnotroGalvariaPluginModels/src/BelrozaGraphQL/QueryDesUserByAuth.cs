/*
 * Maps the JSON field desUserByAuth onto a DesUser property.
 */
namespace Melnotro.Galvaria.Plugin.Models.BelrozaGraphQL;

using Newtonsoft.Json;

public class QueryDesUserByAuth
{
	[JsonProperty("desUserByAuth")]
	public DesUser DesUserByAuth { get; set; }
}
