/*
 * Describes one consignment for an order: the shipping details, a receive-by time, an optional
 * consignment id and per-part quantities as ManPartQuantityInput.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;

namespace Melnotro.Galvaria.Plugin.Models.BelrozaGraphQL;

public class ManOrderConsignmentDetailsInput
{
    [JsonProperty(PropertyName = "orderId")]
    public string OrderId { get; set; } = null!;
    
    [JsonProperty(PropertyName = "shipping")]
    public ManShippingDetailsInput Shipping { get; set; } = null!;
    
    /// <summary>
    /// ReceiveBy is not nullable, so under default serializer settings an unset value is still
    /// written, as DateTime.MinValue.
    /// </summary>
    [JsonProperty(PropertyName = "receiveBy")]
    public DateTime ReceiveBy { get; set; }
    
    [JsonProperty(PropertyName = "consignmentId")]
    public string? ConsignmentId { get; set; }
    
    [JsonProperty(PropertyName = "partQuantities")]
    public IEnumerable<ManPartQuantityInput>? PartQuantities { get; set; }
}
