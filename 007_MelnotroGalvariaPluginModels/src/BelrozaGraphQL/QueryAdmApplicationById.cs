/*
 * Maps the JSON field admApplicationById onto an AdmApplication property.
 */
namespace Melnotro.Galvaria.Plugin.Models.BelrozaGraphQL;

using Newtonsoft.Json;

public class QueryAdmApplicationById
{
	[JsonProperty("admApplicationById")]
	public AdmApplication AdmApplicationById { get; set; }
}
