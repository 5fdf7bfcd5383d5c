/*
 * Maps the JSON field desProjects onto a project connection object.
 */
namespace Melnotro.Galvaria.Plugin.Models.BelrozaGraphQL;

using Newtonsoft.Json;

public class QueryDesProjects
{
	[JsonProperty("desProjects")]
	public DesProjectConnection DesProjects { get; set; }
}
