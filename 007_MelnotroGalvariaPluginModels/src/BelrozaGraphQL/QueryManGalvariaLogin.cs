namespace Melnotro.Galvaria.Plugin.Models.BelrozaGraphQL;

using Newtonsoft.Json;

/// <summary>
/// Holds the plain string returned under the manGalvariaLogin field of a query.
/// </summary>
public class QueryManGalvariaLogin
{
	[JsonProperty("manGalvariaLogin")]
	public string ManGalvariaLogin { get; set; }
}
