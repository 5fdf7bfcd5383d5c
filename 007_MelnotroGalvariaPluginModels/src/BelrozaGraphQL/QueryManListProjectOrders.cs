/*
 * Maps the JSON field manListProjectOrders onto a list of ManOrder objects, one per array entry.
 */
namespace Melnotro.Galvaria.Plugin.Models.BelrozaGraphQL;

using System.Collections.Generic;
using Newtonsoft.Json;

public class QueryManListProjectOrders
{
	[JsonProperty("manListProjectOrders")]
	public List<ManOrder> ManListProjectOrders { get; set; }
}
