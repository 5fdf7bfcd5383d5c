/*
 * Holds a pad's geometry, center, designator and type; Bounds is the union of the geometry items'
 * bounds, computed once.
 */
using System.Collections.Generic;
using System.Windows;

namespace Melnotro.Designer.PcbDrawing.Contracts;

public class DrawingBoardPad
{
    private Rect? bounds;

    public IEnumerable<BoardPrimitiveGeometryItem> Geometry { get; set; }

    public Point CenterPoint { get; set; }
    public string Designator { get; set; }

    public PadType PadType { get; set; }

    public Rect Bounds
    {
        get
        {
            // Computed on first read and cached, so later Geometry changes are not reflected;
            // empty geometry gives Rect.Empty.
            if (!bounds.HasValue)
            {
                var aggregate = Rect.Empty;

                foreach (var primitive in this.Geometry)
                {
                    aggregate.Union(primitive.Bounds);
                }

                bounds = aggregate;
            }

            return bounds.Value;
        }
    }
}
