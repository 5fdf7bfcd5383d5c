/*
 * Maps the JSON field desDeleteComment onto a typed payload property.
 */
namespace Melnotro.Galvaria.Plugin.Models.BelrozaGraphQL;

using Newtonsoft.Json;

public class MutationDesDeleteComment
{
	[JsonProperty("desDeleteComment")]
	public DesDeleteCommentPayload DesDeleteComment { get; set; }
}
