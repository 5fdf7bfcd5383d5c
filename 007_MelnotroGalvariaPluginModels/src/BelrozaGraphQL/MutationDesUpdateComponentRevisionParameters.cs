/*
 * Maps the JSON field desUpdateComponentRevisionParameters onto a typed payload property, using
 * the Newtonsoft JsonProperty attribute.
 */
namespace Melnotro.Galvaria.Plugin.Models.BelrozaGraphQL;

using Newtonsoft.Json;

public class MutationDesUpdateComponentRevisionParameters
{
	[JsonProperty("desUpdateComponentRevisionParameters")]
	public DesUpdateComponentRevisionParametersPayload DesUpdateComponentRevisionParameters { get; set; }
}
