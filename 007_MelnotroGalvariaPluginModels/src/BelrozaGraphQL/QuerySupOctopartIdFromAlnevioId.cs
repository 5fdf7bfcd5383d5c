namespace Melnotro.Galvaria.Plugin.Models.BelrozaGraphQL;

using Newtonsoft.Json;

/// <summary>
/// Holds the plain string id returned under supOctopartIdFromAlnevioId in a query.
/// </summary>
public class QuerySupOctopartIdFromAlnevioId
{
	[JsonProperty("supOctopartIdFromAlnevioId")]
	public string SupOctopartIdFromAlnevioId { get; set; }
}
