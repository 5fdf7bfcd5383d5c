/*
 * Maps the JSON field desUsers onto a list of DesUser objects.
 */
namespace Melnotro.Galvaria.Plugin.Models.BelrozaGraphQL;

using System.Collections.Generic;
using Newtonsoft.Json;

public class QueryDesUsers
{
	[JsonProperty("desUsers")]
	public List<DesUser> DesUsers { get; set; }
}
