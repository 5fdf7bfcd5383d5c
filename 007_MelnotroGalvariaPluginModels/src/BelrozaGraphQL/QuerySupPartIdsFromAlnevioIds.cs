namespace Melnotro.Galvaria.Plugin.Models.BelrozaGraphQL;

using System.Collections.Generic;
using Newtonsoft.Json;

/// <summary>
/// Holds the string id list returned under supPartIdsFromAlnevioIds in a query.
/// </summary>
public class QuerySupPartIdsFromAlnevioIds
{
	[JsonProperty("supPartIdsFromAlnevioIds")]
	public List<string> SupPartIdsFromAlnevioIds { get; set; }
}
