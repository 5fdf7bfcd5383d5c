/*
 * One choice for a part, listed under ManPartInput.PartChoices: Mpn, Manufacturer, OctopartId and
 * supplier options as ManPurchaseOptionInput.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;

namespace Melnotro.Galvaria.Plugin.Models.BelrozaGraphQL;

public class ManPartChoiceInput
{
    [JsonProperty(PropertyName = "mpn")]
    public string? Mpn { get; set; }
    
    [JsonProperty(PropertyName = "manufacturer")]
    public string? Manufacturer { get; set; }

    /// <summary>
    /// Declared non-null, unlike its siblings, yet it starts null until assigned.
    /// </summary>
    [JsonProperty(PropertyName = "octopartId")]
    public string OctopartId { get; set; } = null!;
    
    [JsonProperty(PropertyName = "suppliers")]
    public IEnumerable<ManPurchaseOptionInput>? Suppliers { get; set; }
}
