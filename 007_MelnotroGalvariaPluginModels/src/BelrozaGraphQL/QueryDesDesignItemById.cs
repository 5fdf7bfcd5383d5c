/*
 * Maps the JSON field desDesignItemById onto a DesDesignItem property.
 */
namespace Melnotro.Galvaria.Plugin.Models.BelrozaGraphQL;
using Newtonsoft.Json;

public class QueryDesDesignItemById
{
	[JsonProperty("desDesignItemById")]
	public DesDesignItem DesDesignItemById { get; set; }
}
