/*
 * One segment of a board outline path: a path type, a ManPoint2DInput vertex, and integer start
 * angle, end angle and radius. All five are nullable and stay null unless set.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;

namespace Melnotro.Galvaria.Plugin.Models.BelrozaGraphQL;

public class ManPathSegmentInput
{
    [JsonProperty(PropertyName = "type")]
    public ManPathType? Type { get; set; }
    
    [JsonProperty(PropertyName = "vertex")]
    public ManPoint2DInput? Vertex { get; set; }
    
    [JsonProperty(PropertyName = "startAngle")]
    public int? StartAngle { get; set; }
    
    [JsonProperty(PropertyName = "endAngle")]
    public int? EndAngle { get; set; }
    
    [JsonProperty(PropertyName = "radius")]
    public int? Radius { get; set; }
}
