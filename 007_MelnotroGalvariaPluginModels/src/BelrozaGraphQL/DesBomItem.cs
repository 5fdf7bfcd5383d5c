/*
 * Ties one DesComponent to a decimal quantity and its instances, each listed as a
 * DesBomItemInstance with a designator and a fitted flag.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;

namespace Melnotro.Galvaria.Plugin.Models.BelrozaGraphQL;

public class DesBomItem
{
    [JsonProperty(PropertyName = "component")]
    public DesComponent? Component { get; set; }
    
    [JsonProperty(PropertyName = "quantity")]
    public decimal Quantity { get; set; }
    
    [JsonProperty(PropertyName = "bomItemInstances")]
    public List<DesBomItemInstance>? BomItemInstances { get; set; }
}
