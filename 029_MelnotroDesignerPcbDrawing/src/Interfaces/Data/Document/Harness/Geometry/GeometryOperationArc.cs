using System.Windows;
using Melnotro.Designer.PcbDrawing.Implementation.Extensions;

namespace Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Harness.Geometry;

/// <summary>
/// Represents an arc operation in the harness geometry.
/// </summary>
public class GeometryOperationArc : GeometryOperation
{
    /// <summary>
    /// Gets or sets the bounding rectangle of the arc.
    /// </summary>
    public Rect Rect { get; set; }

    /// <summary>
    /// Gets or sets the starting angle of the arc in degrees.
    /// </summary>
    public double StartAngle { get; set; }

    /// <summary>
    /// Gets or sets how far the arc sweeps, measured from the starting angle in degrees.
    /// </summary>
    public double SweepAngle { get; set; }

    /// <summary>
    /// Initializes a new instance of <see cref="GeometryOperationArc"/>.
    /// </summary>
    public GeometryOperationArc() : base(GeometryOperationType.Arc)
    {
    }

    /// <summary>
    /// Applies the arc drawing operation to the given drawing context wrapper.
    /// </summary>
    /// <param name="wrapper">The drawing context to draw on.</param>
    public override void ApplyToWrapper(DrawingContextWrapper wrapper)
    {
        wrapper.DrawArc(this.Rect, this.StartAngle, this.SweepAngle, this.Pen, this.Fill);
    }

    /// <summary>
    /// Calculates the bounding box of the arc based on its settings.
    /// </summary>
    /// <returns>The bounding rectangle of the arc.</returns>
    protected override Rect CalcBounds()
    {
        // The angles are negated and swapped, so the helper gets the sweep as a range in the
        // opposite angular direction. For example, start 30 with sweep 60 becomes the range -90 to
        // -30.
        return ArcGeometryHelper.GetArcBounds(this.Rect, -this.StartAngle - this.SweepAngle, -this.StartAngle);
    }
}
