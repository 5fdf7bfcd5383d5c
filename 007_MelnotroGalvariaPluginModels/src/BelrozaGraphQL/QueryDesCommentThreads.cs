/*
 * Maps the JSON field desCommentThreads onto a list of DesCommentThread objects, one per array
 * entry.
 */
namespace Melnotro.Galvaria.Plugin.Models.BelrozaGraphQL;

using System.Collections.Generic;
using Newtonsoft.Json;

public class QueryDesCommentThreads
{
	[JsonProperty("desCommentThreads")]
	public List<DesCommentThread> DesCommentThreads { get; set; }
}
