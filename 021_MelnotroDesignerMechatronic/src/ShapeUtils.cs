using System;
using System.Collections.Generic;
using System.Linq;
using Melnotro.Designer.Mechatronic.Contracts;

namespace Melnotro.Designer.Mechatronic
{
    /// <summary>
    /// Helpers for flattening shapes into outline points and for merging consecutive polylines into
    /// one outline.
    /// </summary>
    public class ShapeUtils
    {
        /// <summary>
        /// The circle as two half arcs: the first from firstAngle to secondAngle, the second from secondAngle back
        /// to firstAngle (degrees), both counter-clockwise unless counterClockwise is false.
        /// </summary>
        public static List<ArcShape> ConvertCircleIntoTwoArcs(CircleShape circle, double firstAngle, double secondAngle, bool counterClockwise)
        {
            return new List<ArcShape>
            {
                new ArcShape { Center = circle.Center, Radius = circle.Diameter / 2, StartAngle = firstAngle, EndAngle = secondAngle, Clockwise = !counterClockwise },
                new ArcShape { Center = circle.Center, Radius = circle.Diameter / 2, StartAngle = secondAngle, EndAngle = firstAngle, Clockwise = !counterClockwise }
            };
        }

        /// <summary>
        /// Polylines contribute every point; an arc or circle contributes one point, the lower-left
        /// corner of its bounding square. Any other shape type throws.
        /// </summary>
        public static BoardPoint[] GetShapeOutlinePoints(GeometricShape[] shapes)
        {
            var points = new List<BoardPoint>();
            foreach (var shape in shapes)
            {
                switch (shape.ShapeType)
                {
                    case GeometricShapeType.Polyline:
                        var polyline = (PolylineShape)shape;
                        points.AddRange(polyline.Points);
                        break;
                    
                    case GeometricShapeType.Arc:
                        var arc = (ArcShape)shape;
                        var arcCandidate = arc.Center;
                        var amount = arc.Radius;
                        points.Add(new BoardPoint(arcCandidate.X - amount, arcCandidate.Y - amount, 0));
                        break;

                    case GeometricShapeType.Circle:
                        var circle = (CircleShape)shape;
                        var circleCandidate = circle.Center;
                        // Example: diameter 10 at center (5, 5) gives radius 5 and the corner
                        // point (0, 0).
                        var radius = circle.Diameter / 2;
                        points.Add(new BoardPoint(circleCandidate.X - radius, circleCandidate.Y - radius, 0));
                        break;

                    default:
                        throw new Exception();
                }
            }

            return points.ToArray();
        }

        /// <summary>
        /// An empty side returns the other input itself, not a copy. If l ends where r starts, that
        /// shared point appears once in the result.
        /// </summary>
        private static PolylineShape JoinShapes(PolylineShape l, PolylineShape r)
        {
            if (l.Points.Count() == 0)
            {
                return r;
            }
            if (r.Points.Count() == 0)
            {
                return l;
            }
            var points = new List<BoardPoint>(l.Points);
            if (l.Points.Last() == r.Points.First())
            {
                points.RemoveAt(points.Count - 1);
            }
            points.AddRange(r.Points);
            return new PolylineShape {Points=points.ToArray()};
        }

        /// <summary>
        /// Consecutive polylines are merged in order; any other shape breaks the run and is kept as
        /// is. A single result is returned bare, otherwise it is wrapped in a ComplexShape.
        /// </summary>
        public static GeometricShape JoinShapes(List<GeometricShape> srcShapes)
        {
            var shapes = new List<GeometricShape>();
            foreach(var shape in srcShapes)
            {
                if (shapes.Count == 0)
                {
                    shapes.Add(shape);
                }
                else
                {
                    var lastShape = shapes.Last();
                    if (shape is PolylineShape && lastShape is PolylineShape)
                    {
                        shapes[shapes.Count - 1] = JoinShapes(lastShape as PolylineShape, shape as PolylineShape);
                    }
                    else
                    {
                        shapes.Add(shape);
                    }
                }
            }

            // If the last polyline ends where the first begins, the two are merged so the closed
            // outline starts at the last polyline's points.
            if (shapes.Count > 1 && shapes.First() is PolylineShape && shapes.Last() is PolylineShape)
            {
                var a = shapes.First() as PolylineShape;
                var b = shapes.Last() as PolylineShape;
                if (a.Points.First() == b.Points.Last())
                {
                    shapes[0] = JoinShapes(b, a);
                    shapes.RemoveAt(shapes.Count - 1);
                }
            }
            // An empty input list reaches the ComplexShape below with no children.
            if (shapes.Count == 1)
            {
                return shapes[0];
            }

            return new ComplexShape {Shapes=shapes.ToArray()};
        }

        public static ComplexShape MakeComplexShape(GeometricShape shape) // creates a new shape or uses the existing one if it is already a complex shape.
        {
            if (shape == null)
            {
                return null;
            }
            if (shape is ComplexShape)
            {
                return shape as ComplexShape;
            }
            var result = new ComplexShape();
            result.Shapes = new GeometricShape[] { shape };
            return result;
        }

        /// <summary>
        /// Two arcs of one centre and radius that close onto each other (each ends where the other starts) make a
        /// full circle: it is given in circle and true is returned; otherwise circle is left as it was.
        /// </summary>
        public static bool TryConvertToCircle(GeometricShape[] shapes, ref CircleShape circle)
        {
            if (shapes == null || shapes.Length != 2 || !(shapes[0] is ArcShape first) || !(shapes[1] is ArcShape second))
            {
                return false;
            }
            if (first.Center != second.Center || first.Radius != second.Radius
                || first.EndPoint != second.StartPoint || second.EndPoint != first.StartPoint)
            {
                return false;
            }
            circle = new CircleShape { Center = first.Center, Diameter = 2 * first.Radius };
            return true;
        }

        public static GeometricShape Simplify(GeometricShape shape) // if shape is a complex shape with one child only, this child is returned instead.
        {
            // The ComplexShape itself is returned when it holds zero or several children.
            if (shape is ComplexShape && (shape as ComplexShape).Shapes.Length == 1)
            {
                return (shape as ComplexShape).Shapes.First();
            }
            return shape;
        }
    
        /// <summary>
        /// Z of each layer's bottom face by layer name, for layers listed top to bottom: the
        /// bottom layer is at 0 and each layer above sits on the ones below. Layers 10/20/30
        /// thick give 50, 30 and 0.
        /// </summary>
        public static Dictionary<string, int> GetLayersZOffset(List<BoardLayer> layers)
        {
            var offsets = new Dictionary<string, int>();
            var offset = layers.Sum(x => x.Thickness);
            foreach (var layer in layers)
            {
                offset -= layer.Thickness;
                offsets[layer.Name] = offset;
            }
            return offsets;
        }

        /// <summary>
        /// Z range of a via from its start layer down to its end layer: the via top on the start layer and
        /// the via bottom on the end layer (CopperLayerUtils.GetViaTop/GetViaBottom).
        /// </summary>
        public static BoardZRange GetLayersZRange(IDesignData boardData, BoardLayer startLayer, BoardLayer endLayer)
        {
            return new BoardZRange(CopperLayerUtils.GetViaTop(boardData, startLayer), CopperLayerUtils.GetViaBottom(boardData, endLayer));
        }

        /// <summary>
        /// Z range from the bottom of the bottom copper to the top of the top copper: the board without its
        /// top and bottom solder masks (where plated holes carry copper).
        /// </summary>
        public static BoardZRange GetTopBottomCopperLayersZRange(IDesignData boardData)
        {
            CopperLayerUtils.GetCollaborationLayersThickness(boardData.CopperLayers, out var topSolderThickness, out _,
                out var bottomSolderThickness, out _);
            return new BoardZRange(boardData.BoardThickness - topSolderThickness, bottomSolderThickness);
        }

        /// <summary>
        /// Whether the layer lies in the layer stack strictly between a via's start and end layers (in either
        /// order); false when one of the three is not in the stack.
        /// </summary>
        public static bool IsLayerInsideCopperStartEndLayers(IDesignData boardData, string startLayerName, string endLayerName, string layerName)
        {
            var names = (boardData.BoardLayers ?? new List<BoardLayer>()).Select(l => l.Name).ToList();
            int start = names.IndexOf(startLayerName), end = names.IndexOf(endLayerName), index = names.IndexOf(layerName);
            if (start < 0 || end < 0 || index < 0)
            {
                return false;
            }
            return index > Math.Min(start, end) && index < Math.Max(start, end);
        }

        /// <summary>
        /// Turns a two-point line so the given point (the corner of a fillet or chamfer) is its start; a line
        /// that starts there already is left as it is.
        /// </summary>
        public static void SwapEndsIfPointIsNotStart(PolylineShape line, BoardPoint point)
        {
            if (line?.Points == null || line.Points.Length < 2 || line.Points[0].Equals(point))
            {
                return;
            }
            line.Points = line.Points.Reverse().ToArray();
        }

        /// <summary>
        /// The length cut from each of two lines meeting at their start (the corner) by a fillet of the given
        /// radius: radius / tan(angle between the lines / 2), the tangent points' distance from the corner.
        /// </summary>
        public static double GetFilletCuttingLength(PolylineShape line1, PolylineShape line2, double radius)
        {
            var d1x = (double)line1.Points[1].X - line1.Points[0].X;
            var d1y = (double)line1.Points[1].Y - line1.Points[0].Y;
            var d2x = (double)line2.Points[1].X - line2.Points[0].X;
            var d2y = (double)line2.Points[1].Y - line2.Points[0].Y;
            var angle = Math.Abs(Math.Atan2(d1x * d2y - d1y * d2x, d1x * d2x + d1y * d2y));
            return radius / Math.Tan(angle / 2);
        }

        /// <summary>
        /// What is left of a line (starting at the corner) when the given length is cut from its start: the line
        /// from the cut point to its end; null when the line is not longer than the cut.
        /// </summary>
        public static PolylineShape GetCuttedLine(PolylineShape line, double length)
        {
            var start = line.Points[0];
            var end = line.Points[line.Points.Length - 1];
            var dx = (double)end.X - start.X;
            var dy = (double)end.Y - start.Y;
            var lineLength = Math.Sqrt(dx * dx + dy * dy);
            if (lineLength <= length)
            {
                return null;
            }
            var cutPoint = new BoardPoint(
                (int)Math.Round(start.X + dx * length / lineLength),
                (int)Math.Round(start.Y + dy * length / lineLength),
                start.Z);
            return new PolylineShape { Points = new[] { cutPoint, end } };
        }
    }
}
