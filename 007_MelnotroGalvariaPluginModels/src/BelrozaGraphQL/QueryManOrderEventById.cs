/*
 * Maps manOrderEventById to a string-keyed dictionary; Newtonsoft leaves nested objects as JObject
 * values.
 */
namespace Melnotro.Galvaria.Plugin.Models.BelrozaGraphQL;

using System.Collections.Generic;
using Newtonsoft.Json;

public class QueryManOrderEventById
{
	[JsonProperty("manOrderEventById")]
	public Dictionary<string, object> ManOrderEventById { get; set; }
}
