/*
 * Converts between a slot pad and a four-segment Creo sketch. The slot pad is given by center,
 * size and rotation. The sketch has two straight sides joined by two half-circle arcs.
 * CreateSlotSketch builds the segments in Creo units from board values through AdToCreo.
 * RecognizeSlotHole reverses this: it checks that a sketch of alternating lines and arcs has this
 * shape and returns a SlotPad in board units through CreoToAd, or null. Both rely on
 * GeometryTransformService for unit conversion, and the recognizer also uses its epsilon.
 */
using Melnotro.Designer.Mechatronic.Contracts;
using Melnotro.Designer.Mechatronic.Design;
using Melnotro.Designer.Mechatronic.PtcCreo.Plugin.Hosting;
using CreoApp.CreoHost;
using System;
using System.Collections.Generic;
using System.Linq;
using Melnotro.Designer.Mechatronic.PtcCreo.Plugin.Common;

namespace Melnotro.Designer.Mechatronic.PtcCreo.Plugin.Design
{
    class SlotPad
    {
        public BoardPoint Location { get; set; }
        public BoardPoint Size { get; set; }
        public double Rotation { get; set; }

        /// <summary>
        /// The shorter dimension is the arc diameter and the longer one the overall length. For
        /// example, with Creo width 10 and height 4, radius is 2 and distance is 3. Before rotation
        /// the straight sides then run from x-3 to x+3 at y-2 and y+2, and the arc centers sit at
        /// x-3 and x+3.
        /// </summary>
        public static List<CurveSegment> CreateSlotSketch(
            BoardPoint location,
            BoardPoint size,
            double rotation,
            GeometryTransformService geometryTransform)
        {
            List<CurveSegment> sketch = new List<CurveSegment>();

            double x = geometryTransform.AdToCreo(location.X);
            double y = geometryTransform.AdToCreo(location.Y);
            // RotatePoint receives rotation as given, while the arc start and end angles are
            // offset by rad, its radian form from DegreesToRadians.
            double rad = MathUtilities.DegreesToRadians(rotation);

            // Equal sizes take the else branch. There distance is 0, so both lines have zero
            // length and the two arcs share the center and form a full circle.
            if (size.Y < size.X)
            {
                double radius = geometryTransform.AdToCreo(size.Y) / 2;
                double distance = geometryTransform.AdToCreo(size.X) / 2 - radius;

                double x0, y0;
                // Before rotation x0 and x1 are the lower corners and x2 and x3 the upper corners,
                // left then right.
                MathUtilities.RotatePoint(x - distance, y - radius, x, y, rotation, out x0, out y0);
                double x1, y1;
                MathUtilities.RotatePoint(x + distance, y - radius, x, y, rotation, out x1, out y1);

                double x2, y2;
                MathUtilities.RotatePoint(x - distance, y + radius, x, y, rotation, out x2, out y2);
                double x3, y3;
                MathUtilities.RotatePoint(x + distance, y + radius, x, y, rotation, out x3, out y3);

                // Each arc center is the midpoint of the two rotated corners at its end, that is
                // the rotated point (x-distance, y) or (x+distance, y).
                double xl = (x0 + x2) / 2.0;
                double yl = (y0 + y2) / 2.0;

                double x1r = (x1 + x3) / 2.0;
                double y1r = (y1 + y3) / 2.0;

                // Segments form one loop: lower line left to right, right arc from -π/2 to π/2,
                // upper line right to left, left arc from π/2 to 3π/2. The line comes first here,
                // which RecognizeSlotHole uses to tell this layout apart.
                ProEntityLine2D line = new ProEntityLine2D(x0, y0, x1, y1);
                sketch.Add(new CurveSegment { Entity = line });

                ProEntityArc2D arc1 = new ProEntityArc2D(new Point2D(x1r, y1r),
                    -Math.PI / 2 + rad, Math.PI / 2 + rad, radius);
                sketch.Add(new CurveSegment { Entity = arc1 });

                ProEntityLine2D lineSec = new ProEntityLine2D(x3, y3, x2, y2);
                sketch.Add(new CurveSegment { Entity = lineSec });

                ProEntityArc2D arcSec = new ProEntityArc2D(new Point2D(xl, yl),
                    Math.PI / 2 + rad, (Math.PI * 3 / 2) + rad, radius);
                sketch.Add(new CurveSegment { Entity = arcSec });
            }
            else
            {

                double radius = geometryTransform.AdToCreo(size.X) / 2;
                double distance = geometryTransform.AdToCreo(size.Y) / 2 - radius;

                double x0, y0;
                MathUtilities.RotatePoint(x - radius, y - distance, x, y, rotation, out x0, out y0);
                double x1, y1;
                MathUtilities.RotatePoint(x + radius, y - distance, x, y, rotation, out x1, out y1);

                double x2, y2;
                MathUtilities.RotatePoint(x + radius, y + distance, x, y, rotation, out x2, out y2);
                double x3, y3;
                MathUtilities.RotatePoint(x - radius, y + distance, x, y, rotation, out x3, out y3);

                double xl = (x0 + x1) / 2.0;
                double yl = (y0 + y1) / 2.0;

                double x1r = (x2 + x3) / 2.0;
                double y1r = (y2 + y3) / 2.0;

                // In the tall layout the loop starts with the lower arc, so the first line sits at
                // index 1.
                ProEntityArc2D arc0 = new ProEntityArc2D(new Point2D(xl, yl),
                    Math.PI + rad, 2 * Math.PI + rad, radius);
                sketch.Add(new CurveSegment { Entity = arc0 });

                ProEntityLine2D line = new ProEntityLine2D(x1, y1, x2, y2);
                sketch.Add(new CurveSegment { Entity = line });

                ProEntityArc2D arc1 = new ProEntityArc2D(new Point2D(x1r, y1r),
                    rad, Math.PI + rad, radius);
                sketch.Add(new CurveSegment { Entity = arc1 });

                ProEntityLine2D lineSec = new ProEntityLine2D(x3, y3, x0, y0);
                sketch.Add(new CurveSegment { Entity = lineSec });
            }

            return sketch;
        }

        public static SlotPad RecognizeSlotHole(List<CurveSegment> sketch, GeometryTransformService geometryTransform)
        {
            // Only a four-segment sketch can be a slot; any other count returns null.
            if (sketch.Count != 4)
            {
                return null;
            }

            // Segments must alternate line, arc, line, arc, counted from the first line and
            // wrapping modulo 4. For example, a first line at index 1 needs an arc at 2, a line at
            // 3 and an arc at 0. Only a first line at index 0 or 1 can pass these checks.
            CurveSegment startLine = sketch.FirstOrDefault(s => s.Entity is ProEntityLine2D);

            int lineOnePos = sketch.IndexOf(startLine);
            if (lineOnePos < 0)
            {
                return null;
            }
            int lineTwoPos = (lineOnePos + 2) % 4;

            ProEntityLine2D lineOne = sketch[lineOnePos].Entity as ProEntityLine2D;
            ProEntityArc2D arcOne = sketch[(lineOnePos + 1) % 4].Entity as ProEntityArc2D;
            ProEntityLine2D lineTwo = sketch[lineTwoPos].Entity as ProEntityLine2D;
            ProEntityArc2D arcTwo = sketch[(lineOnePos + 3) % 4].Entity as ProEntityArc2D;

            if (lineOne == null || lineTwo == null || arcTwo == null || arcOne == null)
            {
                return null;
            }

            // When a segment is marked Backward, its endpoints are swapped so both lines follow
            // the loop order that the corner pairing below relies on.
            if (sketch[lineOnePos].Backward)
            {
                lineOne = RevertLine(lineOne);
            }

            if (sketch[lineTwoPos].Backward)
            {
                lineTwo = RevertLine(lineTwo);
            }

            double eps = geometryTransform.GeometryEpsilon;

            // The four line endpoints must pass GeometryUtil.IsRectangle within the transform's
            // GeometryEpsilon.
            if (!GeometryUtil.IsRectangle(
                lineOne.Point0,
                lineOne.Point1,
                lineTwo.Point0,
                lineTwo.Point1,
                eps))
            {
                return null;
            }

            // Each arc center must match, within eps, the midpoint of the two line ends that the
            // arc joins. For a sketch from CreateSlotSketch, lineOne.Point0 and lineTwo.Point1 are
            // the corners at arcTwo's end.
            double arcTwoCenterX = (lineOne.Point0.X + lineTwo.Point1.X) / 2.0;
            double arcTwoCenterY = (lineOne.Point0.Y + lineTwo.Point1.Y) / 2.0;

            double arcOneCenterX = (lineOne.Point1.X + lineTwo.Point0.X) / 2.0;
            double arcOneCenterY = (lineOne.Point1.Y + lineTwo.Point0.Y) / 2.0;

            if (!arcTwo.Center.Equals(new Point2D(arcTwoCenterX, arcTwoCenterY), eps))
            {
                return null;
            }
            if(!arcOne.Center.Equals(new Point2D(arcOneCenterX, arcOneCenterY), eps))
            {
                return null;
            }

            // A first line at index 0 is the wide layout that CreateSlotSketch emits; index 1 is
            // the tall layout.
            bool rotated = lineOnePos == 0;

            // Point0 of lineOne and Point0 of lineTwo are diagonal corners, so their midpoint is
            // the slot center.
            double xCenter = (lineOne.Point0.X + lineTwo.Point0.X) / 2.0;
            double yCenter = (lineOne.Point0.Y + lineTwo.Point0.Y) / 2.0;

            double angleRad;
            // In both layouts the direction measured runs from the x0 corner to the x1 corner of
            // CreateSlotSketch. Rotation therefore reflects the slot's unrotated x axis: lineOne
            // itself in the wide layout, or lineOne.Point0 minus lineTwo.Point1 in the tall one.
            if (rotated)
            {
                var dx = lineOne.Point1.X - lineOne.Point0.X;
                var dy = lineOne.Point1.Y - lineOne.Point0.Y;
                angleRad = GeometryUtilities.CartesianAngle(dx, dy);
            }
            else
            {
                var dx = lineOne.Point0.X - lineTwo.Point1.X;
                var dy = lineOne.Point0.Y - lineTwo.Point1.Y;
                angleRad = GeometryUtilities.CartesianAngle(dx, dy);
            }

            // width is the gap between the lines' facing ends, which is the arc diameter. height
            // is the straight-side length, so the full length is height + width. With the 10 by 4
            // example, height is 6 and width is 4, so Size comes back as 10 by 4 in the wide
            // layout, or 4 by 10 in the tall one.
            double dx1 = lineOne.Point1.X - lineTwo.Point0.X;
            double dy1 = lineOne.Point1.Y - lineTwo.Point0.Y;
            double width = Math.Sqrt(dx1 * dx1 + dy1 * dy1);

            double dx2 = lineOne.Point0.X - lineOne.Point1.X;
            double dy2 = lineOne.Point0.Y - lineOne.Point1.Y;
            double height = Math.Sqrt(dx2 * dx2 + dy2 * dy2);

            return new SlotPad
            {
                Location = new BoardPoint(
                    geometryTransform.CreoToAd(xCenter),
                    geometryTransform.CreoToAd(yCenter),
                    0),
                Size = rotated
                    ? new BoardPoint(geometryTransform.CreoToAd(height + width), geometryTransform.CreoToAd(width), 0)
                    : new BoardPoint(geometryTransform.CreoToAd(width), geometryTransform.CreoToAd(height + width), 0),
                Rotation = angleRad
            };
        }

        /// <summary>
        /// Builds a new line with swapped endpoints and leaves the input line unchanged.
        /// </summary>
        private static ProEntityLine2D RevertLine(ProEntityLine2D line)
        {
            return new ProEntityLine2D
            {
                Point0 = line.Point1,
                Point1 = line.Point0,
            };
        }
    }
}
