/*
 * X and Y are plain int, not int?, so an unset coordinate reads as 0 and cannot be told apart from
 * a real 0.
 */
#pragma warning disable 1591

namespace Melnotro.Galvaria.Plugin.Models.BelrozaGraphQL
{
    public class DesPosition2DInput
    {
        [Newtonsoft.Json.JsonProperty("x", Required = Newtonsoft.Json.Required.Default)]
        public int X { get; set; }
        
        [Newtonsoft.Json.JsonProperty("y", Required = Newtonsoft.Json.Required.Default)]
        public int Y { get; set; }
    }
}

#pragma warning restore 1591
