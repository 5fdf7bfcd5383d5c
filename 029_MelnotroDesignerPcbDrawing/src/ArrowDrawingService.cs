/*
 * Draws arrow heads, arrow shafts and callout symbols onto a drawing context wrapper for a line
 * that runs from fromPoint to toPoint. Each head or symbol is built in a local frame with its
 * reference point at the origin and local negative X pointing back towards fromPoint. A translate
 * transform and a rotate transform then place it on the line. For the six pointed head styles,
 * DrawArrowLine shortens the shaft using the tip-correction math below, and DrawArrowHead uses the
 * same math to pull hollow and open heads back so their stroked tip ends on toPoint. The head and
 * the shaft are drawn by separate calls and share only that math.
 */
using System;
using System.ComponentModel.Composition;
using System.Windows;
using System.Windows.Media;
using Melnotro.Designer.PcbDrawing.Contracts;

namespace Melnotro.Designer.PcbDrawing
{
    [Export(typeof(IArrowDrawingService))]
    internal class ArrowDrawingService: IArrowDrawingService
    {
        /// <summary>
        /// Returns true for the six styles whose head ends in a point. Every other style returns
        /// false, including the circles, Slash and None.
        /// </summary>
        private bool ArrowNeedsStickingOutTipCorrection(ArrowHeadStyle arrowStyle)
        {
            switch (arrowStyle)
            {
                case ArrowHeadStyle.FilledArrow:
                case ArrowHeadStyle.HollowArrow:
                case ArrowHeadStyle.GostArrow:
                case ArrowHeadStyle.OpenArrow:
                case ArrowHeadStyle.FilledArrowBottomOnly:
                case ArrowHeadStyle.FilledArrowTopOnly:
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Computes how far a stroked pointed tip sticks out past its geometric vertex: half the
        /// stroke width divided by the sine of the half-angle at the tip. Example: Width 4, Length
        /// 4 and thickness 1 give a half-width of 2, a side of sqrt(16 + 4) ≈ 4.472, a sine of ≈
        /// 0.447 and a correction of 0.5 / 0.447 ≈ 1.118. The angle output is always set to 0.
        /// </summary>
        private double GetStickingOutArrowHeadTipCorrection(ArrowStyle arrowStyle, double lineThickness, out double angle)
        {
            angle = 0;

            if (!ArrowNeedsStickingOutTipCorrection(arrowStyle.HeadStyle))
            {
                return 0;
            }

            var arrowWidth = arrowStyle.Width;
            // One-sided heads span only half the width, so the half-angle is taken from a quarter
            // of Width instead of a half.
            if (arrowStyle.HeadStyle == ArrowHeadStyle.FilledArrowTopOnly || arrowStyle.HeadStyle == ArrowHeadStyle.FilledArrowBottomOnly)
            {
                arrowWidth = arrowWidth / 2;
            }

            var arrowLength = arrowStyle.Length;

            var headHypotenuse = arrowWidth / 2;
            var sideHypotenuse = Math.Sqrt(arrowLength * arrowLength + headHypotenuse * headHypotenuse);
            // avoid division by zero
            var sinSideAngle = sideHypotenuse < 0.01 ? 0 : headHypotenuse / sideHypotenuse;
            // A near-zero sine means an almost flat head, and the correction is then 0 rather than
            // a huge value.
            var correction = sinSideAngle < 0.01 ? 0 : lineThickness * 0.5 / sinSideAngle;
            // do not correct too much
            correction = Math.Min(10 * lineThickness / 2, correction);
            return correction;
        }

        /// <summary>
        /// Gives the distance DrawArrowLine pulls the shaft end back from toPoint: 1.5 line
        /// thicknesses plus the head correction. With the example above and thickness 1 this is 1.5
        /// + 1.118 ≈ 2.618. Styles that are not pointed return 0, so their shaft keeps its full
        /// length.
        /// </summary>
        public double GetStickingOutArrowLineTipCorrection(ArrowStyle arrowStyle, double lineThickness)
        {
            if (!ArrowNeedsStickingOutTipCorrection(arrowStyle.HeadStyle))
            {
                return 0;
            }
            var tipCorrectionAngle = 0d;
            var headCorrection = GetStickingOutArrowHeadTipCorrection(arrowStyle, lineThickness, out tipCorrectionAngle);
            return lineThickness * 1.5 + headCorrection;
        }

        /// <summary>
        /// Draws the head pointing along fromPoint→toPoint with its tip at or near toPoint. Style
        /// None and a zero-length line draw nothing.
        /// </summary>
        public void DrawArrowHead(DrawingContextWrapper context, ArrowStyle arrowStyle, Point fromPoint, Point toPoint, LineStyle lineStyle)
        {
            if (arrowStyle.HeadStyle == ArrowHeadStyle.None)
            {
                return;
            }

            // direction points from the tip back towards fromPoint, which is also the way the tip
            // is moved when it is corrected.
            var direction = fromPoint - toPoint;

            if (direction.X == 0 && direction.Y == 0)
            {
                return;
            }

            direction.Normalize();
            // AngleBetween gives the signed degrees that turn direction onto (-1, 0). Negating it
            // turns local +X onto the fromPoint→toPoint heading, so local x = -Length lies back
            // along the line.
            var angle = -Vector.AngleBetween(direction, new Vector(-1, 0));

            // These styles are drawn with fill only and no outline, so no stroke needs room at
            // their tip.
            var mustStickOut = arrowStyle.HeadStyle == ArrowHeadStyle.FilledArrow
                || arrowStyle.HeadStyle == ArrowHeadStyle.FilledArrowBottomOnly
                || arrowStyle.HeadStyle == ArrowHeadStyle.FilledArrowTopOnly
                || arrowStyle.HeadStyle == ArrowHeadStyle.FilledCircle
                || arrowStyle.HeadStyle == ArrowHeadStyle.GostArrow;

            var transformVector = toPoint;
            if (ArrowNeedsStickingOutTipCorrection(arrowStyle.HeadStyle))
            {
                var twbCorrectionAngle = 0d;
                // Fill-only heads pass thickness 0, which makes the correction 0 and keeps the tip
                // exactly on toPoint. Hollow and open heads pass the line thickness, so their tip
                // is moved back by the correction and the outer edge of the stroke lands on
                // toPoint.
                var twbCorrection = GetStickingOutArrowHeadTipCorrection(arrowStyle, mustStickOut ? 0 : lineStyle.Thickness, out twbCorrectionAngle);
                transformVector = toPoint + direction * twbCorrection;
            }

            // Translate is pushed before rotate, so the geometry is rotated about the local origin
            // and then moved. The finally block pops twice, which must stay paired with these two
            // pushes.
            context.PushTranslateTransform(transformVector.X, transformVector.Y);
            context.PushRotateTransform(angle);

            try
            {
                StreamGeometryWrapper streamGeometry = context.CreateStreamGeometry();
                switch (arrowStyle.HeadStyle)
                {
                    case ArrowHeadStyle.FilledArrow:
                    case ArrowHeadStyle.HollowArrow:
                        // Builds a triangle with its tip at the origin and its base at x =
                        // -Length. The second argument is true only for FilledArrow, which is the
                        // only difference between these two styles here.
                        streamGeometry.BeginFigure(new Point(0, 0), arrowStyle.HeadStyle == ArrowHeadStyle.FilledArrow, arrowStyle.HeadStyle != ArrowHeadStyle.OpenArrow, 0);
                        streamGeometry.LineTo(new Point(-arrowStyle.Length, -arrowStyle.Width / 2), true, false, 0);
                        streamGeometry.LineTo(new Point(-arrowStyle.Length, arrowStyle.Width / 2), true, false, 0);
                        break;
                    case ArrowHeadStyle.OpenArrow:
                        // The open arrow is an unclosed V that runs from one base corner to the
                        // tip and out to the other corner.
                        streamGeometry.BeginFigure(new Point(-arrowStyle.Length, -arrowStyle.Width / 2), false, false, 0);
                        streamGeometry.LineTo(new Point(0, 0), true, false, 0);
                        streamGeometry.LineTo(new Point(-arrowStyle.Length, arrowStyle.Width / 2), true, false, 0);
                        break;
                    case ArrowHeadStyle.FilledCircle:
                    case ArrowHeadStyle.HollowCircle:
                        // Draws a circle of radius Width / 2 centred on toPoint. Circles get no
                        // tip correction, so they always sit centred on the line end.
                        streamGeometry.AddEllipse(new Point(0, 0), new Size(arrowStyle.Width / 2, arrowStyle.Width / 2), arrowStyle.HeadStyle == ArrowHeadStyle.FilledCircle);
                        break;
                    case ArrowHeadStyle.Slash:
                        // The slash is a single stroke through the origin, running from (Length/2,
                        // -Width/2) to (-Length/2, Width/2).
                        streamGeometry.BeginFigure(new Point(arrowStyle.Length / 2, -arrowStyle.Width / 2), false, false, 0);
                        streamGeometry.LineTo(new Point(-arrowStyle.Length / 2, arrowStyle.Width / 2), true, false, 0);
                        break;
                    case ArrowHeadStyle.FilledArrowTopOnly:
                        // Builds a half triangle on one side of the line. It starts at the line's
                        // edge at y = Thickness/2 and spans across to -Width/2, so it also covers
                        // the shaft's own half-width.
                        streamGeometry.BeginFigure(new Point(0, lineStyle.Thickness / 2), true, true, 0);
                        streamGeometry.LineTo(new Point(-arrowStyle.Length, -arrowStyle.Width / 2), true, false, 0);
                        streamGeometry.LineTo(new Point(-arrowStyle.Length, lineStyle.Thickness / 2), true, false, 0);
                        break;
                    case ArrowHeadStyle.FilledArrowBottomOnly:
                        // Mirror image of the top-only head across the line's axis.
                        streamGeometry.BeginFigure(new Point(0, -lineStyle.Thickness / 2), true, true, 0);
                        streamGeometry.LineTo(new Point(-arrowStyle.Length, arrowStyle.Width / 2), true, false, 0);
                        streamGeometry.LineTo(new Point(-arrowStyle.Length, -lineStyle.Thickness / 2), true, false, 0);
                        break;
                    case ArrowHeadStyle.GostArrow:
                        // The Gost head joins the triangle's two base corners through a notch
                        // pushed in by a third of the width. Example: Width 6 and Length 9 give
                        // the points (-9,-3), (0,0), (-9,3), (-7,1) and (-7,-1), closed back to
                        // the start.
                        var gostHeadPart = arrowStyle.Width / 3;
                        streamGeometry.BeginFigure(new Point(-arrowStyle.Length, -arrowStyle.Width / 2), true, true, 0);
                        streamGeometry.LineTo(new Point(0, 0), true, false, 0);
                        streamGeometry.LineTo(new Point(-arrowStyle.Length, arrowStyle.Width / 2), true, false, 0);

                        streamGeometry.LineTo(new Point(-arrowStyle.Length + gostHeadPart, arrowStyle.Width / 2 - gostHeadPart), true, false, 0);
                        streamGeometry.LineTo(new Point(-arrowStyle.Length + gostHeadPart, arrowStyle.Width / 2 - gostHeadPart * 2), true, false, 0);
                        break;
                    default:
                        // Any style not listed here throws. None never reaches this point because
                        // of the early return.
                        throw new Exception();
                }
                // Fill-only heads get no pen. Heads are filled with the line colour.
                var lineStyleToDraw = mustStickOut
                    ? null
                    : lineStyle;
                var fillStyle = new FillStyle { Color = lineStyle.Color };
                streamGeometry.Draw(lineStyleToDraw, fillStyle);
            }
            finally
            {
                context.PopTransform();
                context.PopTransform();
            }
        }

        /// <summary>
        /// Draws the shaft with round caps. For pointed heads, the end is pulled back from toPoint
        /// so the line end stays under the head. For other styles the line runs all the way to
        /// toPoint.
        /// </summary>
        public void DrawArrowLine(DrawingContextWrapper context, ArrowStyle arrowStyle, Point fromPoint, Point toPoint, LineStyle lineStyle)
        {
            var endPoint = toPoint;
            if (ArrowNeedsStickingOutTipCorrection(arrowStyle.HeadStyle))
            {

                var direction = fromPoint - toPoint;

                // With a pointed head, a zero-length line draws nothing because its direction
                // cannot be normalised. With other styles, a zero-length line is still drawn.
                if (direction.X == 0 && direction.Y == 0)
                {
                    return;
                }

                direction.Normalize();

                var stickingOutArrowLengthCorrection = GetStickingOutArrowLineTipCorrection(arrowStyle, lineStyle.Thickness);
                endPoint = toPoint + direction * stickingOutArrowLengthCorrection;
            }

            context.DrawLine(fromPoint, endPoint, lineStyle, PenLineCap.Round, PenLineCap.Round);
        }

        /// <summary>
        /// Places the symbol at a fraction of the way along the line: symbolReference 0 puts it at
        /// toPoint, 1 at fromPoint and 0.5 at the midpoint.
        /// </summary>
        public void DrawCalloutSymbol(DrawingContextWrapper context, CalloutSymbol symbol, double symbolSize, double symbolReference, Point fromPoint, Point toPoint, LineStyle lineStyle)
        {
            if (symbol == CalloutSymbol.None)
            {
                return;
            }

            var direction = fromPoint - toPoint;

            direction.Normalize();
            // Uses the same rotation as DrawArrowHead, so local negative X points towards
            // fromPoint.
            var angle = -Vector.AngleBetween(direction, new Vector(-1, 0));
            var symbolCenterPoint = toPoint + (fromPoint - toPoint) * symbolReference;

            context.PushTranslateTransform(symbolCenterPoint.X, symbolCenterPoint.Y);
            context.PushRotateTransform(angle);

            try
            {
                StreamGeometryWrapper streamGeometry = context.CreateStreamGeometry();
                switch (symbol)
                {
                    case CalloutSymbol.Soldering:
                        streamGeometry.BeginFigure(new Point(-symbolSize / 2, -symbolSize / 2), false, false, 0);
                        // Draws an arc from (-s/2, -s/2) to (-s/2, s/2) with radius s/2. That
                        // radius is half the chord length s, so the arc is a half circle.
                        streamGeometry.ArcTo(new Point(-symbolSize / 2, symbolSize / 2), symbolSize / 2, false, SweepDirection.Clockwise, true);
                        break;
                    case CalloutSymbol.Gluing:
                        // The gluing symbol is a V with its point at the symbol centre, plus a
                        // separate straight bar across the line through that centre.
                        streamGeometry.BeginFigure(new Point(-symbolSize / 2, -symbolSize / 2), false, false, 0);
                        streamGeometry.LineTo(new Point(0, 0), true, false, 0);
                        streamGeometry.LineTo(new Point(-symbolSize / 2, symbolSize / 2), true, false, 0);

                        streamGeometry.BeginFigure(new Point(0, -symbolSize / 2), false, false, 0);
                        streamGeometry.LineTo(new Point(0, symbolSize / 2), true, false, 0);
                        break;
                    default:
                        throw new Exception();
                }
                var fillStyle = new FillStyle { Color = lineStyle.Color };
                // Unlike fill-only arrow heads, callout symbols are always stroked with the line
                // style.
                streamGeometry.Draw(lineStyle, fillStyle);
            }
            finally
            {
                context.PopTransform();
                context.PopTransform();
            }
        }
    }
}
