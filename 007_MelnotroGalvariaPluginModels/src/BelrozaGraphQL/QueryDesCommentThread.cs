/*
 * Maps the JSON field desCommentThread onto a single DesCommentThread property.
 */
namespace Melnotro.Galvaria.Plugin.Models.BelrozaGraphQL;

using Newtonsoft.Json;

public class QueryDesCommentThread
{
	[JsonProperty("desCommentThread")]
	public DesCommentThread DesCommentThread { get; set; }
}
