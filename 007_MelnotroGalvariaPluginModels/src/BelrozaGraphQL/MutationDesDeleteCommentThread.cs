/*
 * Maps the JSON field desDeleteCommentThread onto a typed payload property with Newtonsoft.
 */
namespace Melnotro.Galvaria.Plugin.Models.BelrozaGraphQL;

using Newtonsoft.Json;

public class MutationDesDeleteCommentThread
{
	[JsonProperty("desDeleteCommentThread")]
	public DesDeleteCommentThreadPayload DesDeleteCommentThread { get; set; }
}
