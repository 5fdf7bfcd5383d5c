/*
 * Holds one component body's projection: its contours, its detail lines with a cached geometry,
 * and the X and Z rotation the projection was made for. Rotation checks compare both angles within
 * 1e-05, and GetRotation copies the two angles into a ComponentProjectionRotation.
 */
using System.Linq;
using System.Collections.Generic;
using Melnotro.Designer.PcbDrawing.Implementation.Graphics.Wrappers.Brushes;
using Melnotro.Designer.PcbDrawing.Implementation.Graphics.Wrappers.StreamGeometry;

namespace Melnotro.Designer.PcbDrawing.Contracts;

public class ComponentBodyProjection
{
    public IEnumerable<DrawingProjectedContour> Contours { get; set; }
    public IEnumerable<DrawingLine> DetailDrawingLines { get; set; }
    /// <summary>
    /// Enumerates DetailDrawingLines on every read; null counts as 0.
    /// </summary>
    public int DetailDrawingLinesCount => this.DetailDrawingLines?.Count() ?? 0;
    public DirectXGeometryData DetailLinesCache { get; set; }
    public double ComponentRotationX { get; set; }
    public double ComponentRotationZ { get; set; }

    /// <summary>
    /// True once DetailDrawingLines is assigned, even if it holds no lines.
    /// </summary>
    public bool Initialized => this.DetailDrawingLines != null;

    public bool EqualRotation(ComponentProjectionRotation other)
    {
        return MathService.AreCloseToEqual(this.ComponentRotationX, other.ComponentRotationX, 1e-05)
               && MathService.AreCloseToEqual(this.ComponentRotationZ, other.ComponentRotationZ, 1e-05);
    }

    /// <summary>
    /// Compares only the two rotation angles; contours and lines are not considered.
    /// </summary>
    public bool IsEqual(ComponentBodyProjection other)
    {
        return MathService.AreCloseToEqual(this.ComponentRotationX, other.ComponentRotationX, 1e-05)
               && MathService.AreCloseToEqual(this.ComponentRotationZ, other.ComponentRotationZ, 1e-05);
    }

    public ComponentProjectionRotation GetRotation()
    {
        return new ComponentProjectionRotation()
        {
            ComponentRotationX = this.ComponentRotationX,
            ComponentRotationZ = this.ComponentRotationZ,
        };
    }
}

public class ComponentProjectionRotation
{
    public double ComponentRotationX { get; set; }
    public double ComponentRotationZ { get; set; }

    public override int GetHashCode()
    {
        // XOR of the two angle hashes, so swapping the X and Z values gives the same hash.
        return this.ComponentRotationX.GetHashCode() ^ this.ComponentRotationZ.GetHashCode();
    }

}
