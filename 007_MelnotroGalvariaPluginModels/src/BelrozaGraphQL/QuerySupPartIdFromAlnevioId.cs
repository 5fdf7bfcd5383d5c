namespace Melnotro.Galvaria.Plugin.Models.BelrozaGraphQL;

using Newtonsoft.Json;

/// <summary>
/// Holds the plain string id returned under supPartIdFromAlnevioId in a query.
/// </summary>
public class QuerySupPartIdFromAlnevioId
{
	[JsonProperty("supPartIdFromAlnevioId")]
	public string SupPartIdFromAlnevioId { get; set; }
}
