/*
 * Describes one part lookup by Mpn, Sku or MpnOrSku, with a manufacturer, a seller and a
 * reference, plus integer Start and Limit values.
 */
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;

namespace Melnotro.Galvaria.Plugin.Models.BelrozaGraphQL;

public class SupPartMatchQuery
{
    [JsonProperty(PropertyName = "mpn")]
    public string Mpn { get; set; } = null!;

    [JsonProperty(PropertyName = "sku")]
    public string? Sku { get; set; }
    
    [JsonProperty(PropertyName = "mpnOrSku")]
    public string? MpnOrSku { get; set; }
    
    [JsonProperty(PropertyName = "manufacturer")]
    public string? Manufacturer { get; set; }
    
    [JsonProperty(PropertyName = "seller")]
    public string? Seller { get; set; }
    
    /// <summary>
    /// Start and Limit are not nullable, so under default serializer settings a query that never
    /// sets them writes 0 for both.
    /// </summary>
    [JsonProperty(PropertyName = "start")]
    public int Start { get; set; }
    
    [JsonProperty(PropertyName = "limit")]
    public int Limit { get; set; }
    
    [JsonProperty(PropertyName = "reference")]
    public string? Reference { get; set; }
}
