/*
 * Converts between a round pad in board units and a sketch made of a single circle in Creo units,
 * using the transform service for each coordinate and length. CreateCircleSketch builds that
 * sketch, and RecognizeCircleHole reads one back, returning null for any other sketch.
 */
using System.Collections.Generic;
using System.Linq;
using Melnotro.Designer.Mechatronic.Contracts;
using Melnotro.Designer.Mechatronic.PtcCreo.Plugin.Hosting;
using CreoApp.CreoHost;

namespace Melnotro.Designer.Mechatronic.PtcCreo.Plugin.Design
{
    class CirclePad
    {
        public BoardPoint Location { get; set; }
        public int Diameter { get; set; }

        public static List<CurveSegment> CreateCircleSketch(BoardPoint location, int diameter, GeometryTransformService geometryTransform)
        {
            var res = new List<CurveSegment>();

            var x = geometryTransform.AdToCreo(location.X);
            var y = geometryTransform.AdToCreo(location.Y);
            // The circle entity takes a radius, and diameter / 2 is integer division, so a
            // diameter of 7 gives a radius of 3 before conversion.
            var circle = new ProEntityCircle2D(new Point2D(x, y), geometryTransform.AdToCreo(diameter / 2));

            res.Add(new CurveSegment { Entity = circle });

            return res;
        }

        public static CirclePad RecognizeCircleHole(List<CurveSegment> sketch, GeometryTransformService geometryTransform)
        {
            // Only a sketch of exactly one segment, where that segment is a circle, is recognized.
            if (sketch.Count != 1)
            {
                return null;
            }
            var circle = sketch.FirstOrDefault(s => s.Entity is ProEntityCircle2D);
            if (circle == null)
            {
                return null;
            }
            var proCircle = circle.Entity as ProEntityCircle2D;
            // The diameter is converted from twice the Creo radius in a single conversion call.
            return new CirclePad()
            {
                Location = new BoardPoint(geometryTransform.CreoToAd(proCircle.Center.X), geometryTransform.CreoToAd(proCircle.Center.Y)),
                Diameter = geometryTransform.CreoToAd(2 * proCircle.Radius),
            };
        }

        static ProEntityLine2D RevertLine(ProEntityLine2D line)
        {
            return new ProEntityLine2D()
            {
                Point0 = line.Point1,
                Point1 = line.Point0,
            };
        }
    }
}
