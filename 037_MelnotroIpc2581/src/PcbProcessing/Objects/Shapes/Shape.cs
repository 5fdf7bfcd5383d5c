/*
 * Declares the abstract base for board shapes, with a base point, outline width and bounding box.
 * A static helper merges the bounding boxes of a set of shapes into one rectangle with zero
 * outline width.
 */
using System.Collections.Generic;
using System.Linq;

namespace Melnotro.Ipc2581.PcbProcessing.Objects.Shapes
{
    public abstract  class Shape : IShape
    {
        public abstract BoardPoint BasePoint { get; }

        public abstract InternalMeasure OutlineWidth { get; }

        public abstract Rectangle BoundingBox { get; }

        

        public static Rectangle CalculateBoundingBox(IEnumerable<IShape> shapes)
        {
            if (!shapes.Any())
                return Rectangle.Empty;

            // The extremes are seeded from the first shape's base point rather than its box
            // corners, so that point always lies inside the result. An empty sequence returns
            // Rectangle.Empty before this line is reached.
            var firstPointOfFirstShape = shapes.First().BasePoint;

            InternalMeasure xMin = firstPointOfFirstShape.X;
            InternalMeasure yMin = firstPointOfFirstShape.Y;
            InternalMeasure xMax = firstPointOfFirstShape.X;
            InternalMeasure yMax = firstPointOfFirstShape.Y;

            foreach (var shape in shapes)
            {
                // Each box is walked through its contour segments. The foreach casts every segment
                // to SimpleNotClosedShape and uses both of its ends.
                foreach (SimpleNotClosedShape segment in shape.BoundingBox.SimplestContourSegments)
                {
                    var points = new[] { segment.BasePoint, segment.EndPoint };
                    foreach (var point in points)
                    {
                        if (point.X < xMin) xMin = point.X;
                        if (point.Y < yMin) yMin = point.Y;
                        if (point.X > xMax) xMax = point.X;
                        if (point.Y > yMax) yMax = point.Y;
                    }
                      
                }
            }
            // For example, boxes (0,0)-(10,5) and (-3,2)-(4,8) merge into (-3,0)-(10,8).
            return new Rectangle(xMin, yMin, xMax, yMax, new InternalMeasure(0));
        }
    }
}
