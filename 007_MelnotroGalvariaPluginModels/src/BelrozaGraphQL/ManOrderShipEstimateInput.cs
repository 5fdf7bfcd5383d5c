/*
 * Pairs an OrderId with a non-nullable EstimateDate, which holds DateTime.MinValue if it is never
 * set.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;

namespace Melnotro.Galvaria.Plugin.Models.BelrozaGraphQL;

public class ManOrderShipEstimateInput
{
    [JsonProperty(PropertyName = "orderId")]
    public string OrderId { get; set; } = null!;
    
    [JsonProperty(PropertyName = "estimateDate")]
    public DateTime EstimateDate { get; set; }
}
