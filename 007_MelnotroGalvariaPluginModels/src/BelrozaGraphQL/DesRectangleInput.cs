/*
 * Describes a rectangle by two DesPosition2DInput corners; either corner may be null, and nothing
 * here orders them, so Pos1 need not be the smaller point.
 */
#pragma warning disable 1591

namespace Melnotro.Galvaria.Plugin.Models.BelrozaGraphQL
{
    public class DesRectangleInput
    {
        [Newtonsoft.Json.JsonProperty("pos1", Required = Newtonsoft.Json.Required.Default)]
        public DesPosition2DInput Pos1 { get; set; }
        
        [Newtonsoft.Json.JsonProperty("pos2", Required = Newtonsoft.Json.Required.Default)]
        public DesPosition2DInput Pos2 { get; set; }
    }
}

#pragma warning restore 1591
