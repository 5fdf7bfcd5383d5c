/*
 * Holds a shipping recipient's contact and address fields plus a ManShippingMethodInput, and
 * serves as ManOrderConsignmentDetailsInput.Shipping.
 */
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;

namespace Melnotro.Galvaria.Plugin.Models.BelrozaGraphQL;

public class ManShippingDetailsInput
{
    /// <summary>
    /// Every field is a nullable string, so a partial address still serializes, and no format is
    /// checked for the email, phone, country or postal values.
    /// </summary>
    [JsonProperty(PropertyName = "name")]
    public string? Name { get; set; }
    
    [JsonProperty(PropertyName = "email")]
    public string? Email { get; set; }
    
    [JsonProperty(PropertyName = "phone")]
    public string? Phone { get; set; }
    
    [JsonProperty(PropertyName = "line1")]
    public string? Line1 { get; set; }
    
    [JsonProperty(PropertyName = "line2")]
    public string? Line2 { get; set; }
    
    [JsonProperty(PropertyName = "country")]
    public string? Country { get; set; }
    
    [JsonProperty(PropertyName = "city")]
    public string? City { get; set; }
    
    [JsonProperty(PropertyName = "state")]
    public string? State { get; set; }
    
    [JsonProperty(PropertyName = "postal")]
    public string? Postal { get; set; }
    
    /// <summary>
    /// Method nests the carrier and service strings.
    /// </summary>
    [JsonProperty(PropertyName = "method")]
    public ManShippingMethodInput? Method { get; set; }
}
