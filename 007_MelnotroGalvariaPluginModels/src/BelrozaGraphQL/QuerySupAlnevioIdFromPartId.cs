namespace Melnotro.Galvaria.Plugin.Models.BelrozaGraphQL;

using Newtonsoft.Json;

/// <summary>
/// Holds the plain string id returned under supAlnevioIdFromPartId in a query.
/// </summary>
public class QuerySupAlnevioIdFromPartId
{
	[JsonProperty("supAlnevioIdFromPartId")]
	public string SupAlnevioIdFromPartId { get; set; }
}
