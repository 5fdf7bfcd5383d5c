/*
 * Describes a bundle segment: its length, its designator and the ids of the two connection points
 * it joins.
 */
namespace Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Harness;

public class HarnessBundleInfo
{
    public double Length { get; set; }
    public string Designator { get; set; }
    public string EndVertexConnectionPontId1 { get; set; }
    public string EndVertexConnectionPontId2 { get; set; }
}
