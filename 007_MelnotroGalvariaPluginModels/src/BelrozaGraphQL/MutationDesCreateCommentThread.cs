/*
 * Maps the JSON field desCreateCommentThread onto a typed payload property with Newtonsoft.
 */
namespace Melnotro.Galvaria.Plugin.Models.BelrozaGraphQL;

using Newtonsoft.Json;

public class MutationDesCreateCommentThread
{
	[JsonProperty("desCreateCommentThread")]
	public DesCreateCommentThreadPayload DesCreateCommentThread { get; set; }
}
