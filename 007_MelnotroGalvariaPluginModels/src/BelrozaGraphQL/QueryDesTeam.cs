/*
 * Maps the JSON field desTeam onto a DesTeam property.
 */
namespace Melnotro.Galvaria.Plugin.Models.BelrozaGraphQL;

using Newtonsoft.Json;

public class QueryDesTeam
{
	[JsonProperty("desTeam")]
	public DesTeam DesTeam { get; set; }
}
