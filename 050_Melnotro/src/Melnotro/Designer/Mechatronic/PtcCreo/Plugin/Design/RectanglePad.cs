/*
 * Converts between four-line Creo sketches and rectangles described by center, size and rotation
 * in board space. RecognizeRectangleHole accepts only four line segments, orients each by its
 * Backward flag, checks the corners against the transform service's epsilon and then derives the
 * center, side lengths and angle. CreateRectangleSketch goes the other way: it converts board
 * values to Creo units, rotates four corners about the center and emits a closed loop of lines.
 * Both directions depend on the same GeometryTransformService for unit conversion.
 */
using System;
using System.Collections.Generic;
using Melnotro.Designer.Mechatronic.Contracts;
using Melnotro.Designer.Mechatronic.Design;
using Melnotro.Designer.Mechatronic.PtcCreo.Plugin.Hosting;
using CreoApp;
using Melnotro.Designer.Mechatronic.PtcCreo.Plugin.Common;
using CreoHost = CreoApp.CreoHost;

namespace Melnotro.Designer.Mechatronic.PtcCreo.Plugin.Design
{
    /// <summary>
    /// Represents a rectangle hole or pad in Creo.
    /// </summary>
    internal class RectanglePad
    {
        /// <summary>
        /// Center of the rectangle in board units; the recognizer always sets Z to 0.
        /// </summary>
        public BoardPoint Location { get; set; }

        /// <summary>
        /// X holds the length of the first sketch line and Y the length of the second; Z is 0.
        /// </summary>
        public BoardPoint Size { get; set; }

        /// <summary>
        /// Angle of the first line as given by GeometryUtilities.CartesianAngle, taken from its
        /// stored points before any reversal.
        /// </summary>
        public double Rotation { get; set; }



        /// <summary>
        /// Processes curves in the sketch and checks if they form a rectangle (pad or hole).
        /// </summary>
        public static RectanglePad RecognizeRectangleHole(List<CurveSegment> sketch, GeometryTransformService geometryTransform)
        {
            // Only exactly four segments can form a rectangle, so any other count returns null.
            if (sketch.Count != 4)
            {
                return null;
            }

            CreoHost.ProEntityLine2D line0, line1, line2, line3;

            // Every segment must be a 2D line; any other entity type ends recognition with null.
            if ((line0 = sketch[0].Entity as CreoHost.ProEntityLine2D) == null
                || (line1 = sketch[1].Entity as CreoHost.ProEntityLine2D) == null
                || (line2 = sketch[2].Entity as CreoHost.ProEntityLine2D) == null
                || (line3 = sketch[3].Entity as CreoHost.ProEntityLine2D) == null)
            {
                return null;
            }

            // Compute rotation before reverting lines direction.
            double deltaX = line0.Point1.X - line0.Point0.X;
            double deltaY = line0.Point1.Y - line0.Point0.Y;
            // Because the stored points are used, a first segment flagged Backward yields the
            // angle of its stored direction, not its traversal direction.
            double rotation = GeometryUtilities.CartesianAngle(deltaX, deltaY);

            // Simplify line processing by reverting lines in list.
            if (sketch[0].Backward)
            {
                // After reversal each line's Point0 is where its segment starts in loop order, so
                // the four Point0 values are consecutive corners.
                line0 = RevertLine(line0);
            }
            if (sketch[1].Backward)
            {
                line1 = RevertLine(line1);
            }
            if (sketch[2].Backward)
            {
                line2 = RevertLine(line2);
            }
            if (sketch[3].Backward)
            {
                line3 = RevertLine(line3);
            }

            // Only the start points are checked, with the transform's GeometryEpsilon as
            // tolerance.
            if (!GeometryUtil.IsRectangle(line0.Point0, line1.Point0, line2.Point0, line3.Point0, geometryTransform.GeometryEpsilon))
            {
                return null;
            }

            // The center is the midpoint of two opposite corners.
            double centerX = (line0.Point0.X + line1.Point1.X) / 2.0;
            // line0.Point0 and line1.Point1 are corners 0 and 2, which are diagonal; for example
            // (0,0) and (4,2) give the center (2,1).
            double centerY = (line0.Point0.Y + line1.Point1.Y) / 2.0;
            double width = Math.Abs(line0.Point1.X - line0.Point0.X);
            double height = Math.Abs(line0.Point1.Y - line0.Point0.Y);
            // Length of the first side from its deltas: a line from (0,0) to (3,4) gives 5.
            double rectangleWidth = Math.Sqrt(width * width + height * height);

            double width2 = Math.Abs(line1.Point1.X - line1.Point0.X);
            double height2 = Math.Abs(line1.Point1.Y - line1.Point0.Y);
            // The second side is measured the same way and becomes the height.
            double rectangleHeight = Math.Sqrt(width2 * width2 + height2 * height2);

            // Calculate pad size in board space.
            return new RectanglePad()
            {
                Location = new BoardPoint(
                    geometryTransform.CreoToAd(centerX),
                    geometryTransform.CreoToAd(centerY), 0),
                Size = new BoardPoint(geometryTransform.CreoToAd(rectangleWidth), geometryTransform.CreoToAd(rectangleHeight), 0),
                Rotation = rotation
            };
        }

        /// <summary>
        /// Builds a new line with swapped endpoints, so the entity held by the sketch is not
        /// modified.
        /// </summary>
        private static CreoHost.ProEntityLine2D RevertLine(CreoHost.ProEntityLine2D line)
        {
            return new CreoHost.ProEntityLine2D()
            {
                Point0 = line.Point1,
                Point1 = line.Point0,
            };
        }

        /// <summary>
        /// Creates a rotated rectangle sketch around the given center location.
        /// </summary>
        public static List<CurveSegment> CreateRectangleSketch(BoardPoint location, BoardPoint size, double rotation,
            GeometryTransformService geometryTransform)
        {
            List<CurveSegment> sketch = new List<CurveSegment>();
            // Transform to Creo space.
            double x = geometryTransform.AdToCreo(location.X);
            double y = geometryTransform.AdToCreo(location.Y);
            double width = geometryTransform.AdToCreo(size.X) / 2.0;
            // Half sizes because corners lie half a side from the center; a 10 by 4 size gives
            // offsets of 5 and 2 before rotation.
            double height = geometryTransform.AdToCreo(size.Y) / 2.0;

            // Corners are bottom-left, bottom-right, top-right, top-left in the unrotated frame,
            // each rotated about the center (x, y).
            MathUtilities.RotatePoint(x - width, y - height, x, y, rotation,
                out double x0, out double y0);
            MathUtilities.RotatePoint(x + width, y - height, x, y, rotation,
                out double x1, out double y1);
            MathUtilities.RotatePoint(x + width, y + height, x, y, rotation,
                out double x2, out double y2);
            MathUtilities.RotatePoint(x - width, y + height, x, y, rotation,
                out double x3, out double y3);

            // Each line starts where the previous one ends and the last returns to corner 0,
            // closing the loop; Backward is not set on any segment.
            sketch.Add(new CurveSegment() { Entity = new CreoHost.ProEntityLine2D(x0, y0, x1, y1) });
            sketch.Add(new CurveSegment() { Entity = new CreoHost.ProEntityLine2D(x1, y1, x2, y2) });
            sketch.Add(new CurveSegment() { Entity = new CreoHost.ProEntityLine2D(x2, y2, x3, y3) });
            sketch.Add(new CurveSegment() { Entity = new CreoHost.ProEntityLine2D(x3, y3, x0, y0) });
            return sketch;
        }
    }
}
