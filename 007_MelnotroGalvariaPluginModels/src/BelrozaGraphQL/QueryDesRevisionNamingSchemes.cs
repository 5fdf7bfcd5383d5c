/*
 * Maps the JSON field desRevisionNamingSchemes onto a list of DesRevisionNamingScheme objects, one
 * per array entry.
 */
namespace Melnotro.Galvaria.Plugin.Models.BelrozaGraphQL;

using System.Collections.Generic;
using Newtonsoft.Json;

public class QueryDesRevisionNamingSchemes
{
	[JsonProperty("desRevisionNamingSchemes")]
	public List<DesRevisionNamingScheme> DesRevisionNamingSchemes { get; set; }
}
