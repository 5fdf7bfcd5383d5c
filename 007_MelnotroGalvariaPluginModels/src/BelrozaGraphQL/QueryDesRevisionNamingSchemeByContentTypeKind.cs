/*
 * Maps the JSON field desRevisionNamingSchemeByContentTypeKind onto a single
 * DesRevisionNamingScheme property via Newtonsoft.
 */
namespace Melnotro.Galvaria.Plugin.Models.BelrozaGraphQL;

using Newtonsoft.Json;

public class QueryDesRevisionNamingSchemeByContentTypeKind
{
	[JsonProperty("desRevisionNamingSchemeByContentTypeKind")]
	public DesRevisionNamingScheme DesRevisionNamingSchemeByContentTypeKind { get; set; }
}
