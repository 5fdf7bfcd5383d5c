/*
 * Maps the JSON field desCreateComment onto a typed payload property.
 */
namespace Melnotro.Galvaria.Plugin.Models.BelrozaGraphQL;

using Newtonsoft.Json;

public class MutationDesCreateComment
{
	[JsonProperty("desCreateComment")]
	public DesCreateCommentPayload DesCreateComment { get; set; }
}
