/*
 * Maps the JSON field desUpdateComment onto a typed payload property.
 */
namespace Melnotro.Galvaria.Plugin.Models.BelrozaGraphQL;

using Newtonsoft.Json;

public class MutationDesUpdateComment
{
	[JsonProperty("desUpdateComment")]
	public DesUpdateCommentPayload DesUpdateComment { get; set; }
}
