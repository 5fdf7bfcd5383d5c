/*
 * Holds one arc's geometry (end points, middle point, center, radius, start and end angles, and
 * direction) as plain settable properties, with CopyFrom overwriting every value from another
 * IArcFigure so one instance can be reused.
 */
using System.Windows;

namespace Melnotro.Designer.PcbDrawing.Implementation.Editing.Items.Geometry.Region;

public class ArcFigure : Contracts.IArcFigure
{
    public Point ExtremePoint1 { get; set; }
    public Point ExtremePoint2 { get; set; }
        
    public Point MiddlePoint { get; set; }
    public Point CenterPoint { get; set; }
    public double Radius     { get; set; }
    public double StartAngle { get; set; }
    public double EndAngle   { get; set; }
    public bool IsClockwiseAngle { get; set; }

    /// <summary>
    /// The arc argument must be non-null because its properties are read with no check, and the
    /// Point values are structs, so later changes to the source do not affect this copy.
    /// </summary>
    public void CopyFrom(Contracts.IArcFigure arc)
    {
        ExtremePoint1    = arc.ExtremePoint1;
        ExtremePoint2    = arc.ExtremePoint2;
        MiddlePoint      = arc.MiddlePoint;
        CenterPoint      = arc.CenterPoint;
        Radius           = arc.Radius;
        StartAngle       = arc.StartAngle;
        EndAngle         = arc.EndAngle;
        IsClockwiseAngle = arc.IsClockwiseAngle;
    }
}
