/*
 * Works out the geometry of an angular dimension drawn between two anchored lines, as a service
 * exported through MEF. Anchor points are resolved on the page and the two lines are intersected.
 * A matrix is then built whose axes are the unit line directions and whose origin is the
 * intersection, and the signs of a point's coordinates in that basis name one of four sectors.
 * CalculateRenderingInfo takes the target sector's arc at the radius of the stored text offset,
 * sets the extension lines and the degree value, and lays out arrows, arc pieces and a text elbow
 * inside or outside the arc. Each layout step reads points that earlier steps wrote into the
 * shared rendering info object.
 */
#nullable enable

using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Linq;
using System.Windows;
using System.Windows.Media;
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Interfaces.Rendering;

namespace Melnotro.Designer.PcbDrawing
{
    /// <summary>
    /// MEF creates this class and fills the [Import] fields after construction, so the null!
    /// initializers only hold until composition; no method works before then.
    /// </summary>
    [Export(typeof(IAngularDimensionsService))]
    class AngularDimensionsService : IAngularDimensionsService
    {
        /// <summary>
        /// Turns a dimension's line anchors into page points; every caller expects exactly two
        /// points per line and falls back when it gets any other count.
        /// </summary>
        [Import]
        private ISnapAnchorService snapAnchorService = null!;

        /// <summary>
        /// Supplies the tip correction that trims or extends arc pieces where they meet an arrow.
        /// </summary>
        [Import]
        private IArrowDrawingService arrowDrawingService = null!;

        /// <summary>
        /// Padding in page units, used to inflate the text box in the fit and split tests and to
        /// space the label from the end of the elbow.
        /// </summary>
        private const double TextToDimensionArcMargin = 5;

        #region === Selection and target sector

        private AngularDimensionSector GetSectorForPoint(Point v, Matrix m)
        {
            Matrix m2 = m;
            // The forward matrix maps basis coordinates to the page, so it is inverted to go the
            // other way. If the lines are parallel, the columns are dependent and the matrix is
            // not invertible, so sectors are then judged on raw page axes.
            if (m2.HasInverse)
            {
                m2.Invert();
            }
            else
            {
                m2 = new Matrix();
            }
            Point proj = m2.Transform(v);
            return new AngularDimensionSector()
            {
                XSign = (proj.X > 0) ? 1 : -1,
                YSign = (proj.Y > 0) ? 1 : -1,
            };
        }

        /// <summary>
        /// WPF transforms (a, b) to (a*M11 + b*M21 + OffsetX, a*M12 + b*M22 + OffsetY), so basis
        /// point (a, b) lands at intersection + a*u1 + b*u2. For example, with u1 = (1, 0), u2 =
        /// (0, 1) and intersection (10, 5), the point (3, 2) maps to (13, 7).
        /// </summary>
        private Matrix GetBasisTransformationMatrix(Point[]? line1, Point[]? line2, Point intersectionPoint)
        {
            // A missing line or a line with the wrong point count yields the identity matrix, so
            // sectors then fall back to page axes.
            if (line1 is not { Length: 2 } || line2 is not { Length: 2 })
            {
                return new Matrix();
            }

            var line1Vector = line1[1] - line1[0];
            line1Vector.Normalize();

            var line2Vector = line2[1] - line2[0];
            line2Vector.Normalize();

            return new Matrix(line1Vector.X, line1Vector.Y,
                              line2Vector.X, line2Vector.Y,
                              intersectionPoint.X, intersectionPoint.Y);
        }

        /// <summary>
        /// Picks the sector that holds the midpoint of the two selection points; the result is
        /// later compared with the target sector to detect the opposite-sector case.
        /// </summary>
        public AngularDimensionSector GetSelectionSector(IDrawingPageRenderer pageRenderer, AngularDimensionDocumentItem dimension, Point selectionPoint1, Point selectionPoint2)
        {
            var line1 = snapAnchorService.GetAnchorPointsOnPage(dimension.LineAnchor1, pageRenderer).ToArray();
            var line2 = snapAnchorService.GetAnchorPointsOnPage(dimension.LineAnchor2, pageRenderer).ToArray();

            // The origin is used when either line lacks two points or the lines have no
            // intersection, matching the fallback in the other public methods.
            Point intersectionPoint = new Point(0, 0);
            if (line1.Length == 2 && line2.Length == 2)
            {
                intersectionPoint = MathService.GetLinesIntersectionPoint(line1[0], line1[1], line2[0], line2[1]) ?? new Point(0, 0);
            }
            Matrix basisTransformationMatrix = GetBasisTransformationMatrix(line1, line2, intersectionPoint);

            Point midPoint = (Point)(((Vector)selectionPoint2 + (Vector)selectionPoint1) * 0.5f);
            return GetSectorForPoint(midPoint, basisTransformationMatrix);
        }

        /// <summary>
        /// Finds the sector that holds the stored text position, which is an offset from the
        /// intersection. The info object here is only scratch space and is not returned.
        /// </summary>
        public AngularDimensionSector GetTargetSector(IDrawingPageRenderer pageRenderer, AngularDimensionDocumentItem dimension)
        {
            var info = new AngularDimensionCalculatedRenderingInfo();
            var line1 = snapAnchorService.GetAnchorPointsOnPage(dimension.LineAnchor1, pageRenderer).ToArray();
            var line2 = snapAnchorService.GetAnchorPointsOnPage(dimension.LineAnchor2, pageRenderer).ToArray();
            if (line1.Length == 2 && line2.Length == 2)
            {
                info.IntersectionPoint = MathService.GetLinesIntersectionPoint(line1[0], line1[1], line2[0], line2[1]) ?? new Point(0, 0);
            }

            Matrix basisTransformationMatrix = GetBasisTransformationMatrix(line1, line2, info.IntersectionPoint);
            info.AnchorLine1 = line1;
            info.AnchorLine2 = line2;
            // TextLocation is relative to the intersection, so the text sits on the circle whose
            // radius is that offset's length.
            info.TextPoint = (Point)((Vector)info.IntersectionPoint + dimension.TextLocation);
            info.AnchorLine1 = line1;
            info.AnchorLine2 = line2;
            return GetSectorForPoint(info.TextPoint, basisTransformationMatrix);
        }

        /// <summary>
        /// Reads the anchor lines and intersection from info, so it must run only after
        /// CalculateRenderingInfo has filled them.
        /// </summary>
        private AngularDimensionSector GetSectorFromPointOnCircle(AngularDimensionCalculatedRenderingInfo info, Point point)
        {
            var line1 = info.AnchorLine1;
            var line2 = info.AnchorLine2;
            Matrix basisTransformationMatrix = GetBasisTransformationMatrix(line1, line2, info.IntersectionPoint);
            return GetSectorForPoint(point, basisTransformationMatrix);
        }

        #endregion
        #region === Basic calculations 

        /// <summary>
        /// Sets the two arc endpoints on the two lines at the dimension radius, ordered so that
        /// start-to-end runs in a fixed rotational sense, then builds an extension line for each
        /// end. If either line is missing, the arc points and extension lines keep their defaults.
        /// </summary>
        private void CalculateTargetSectorArc(AngularDimensionDocumentItem dimension, AngularDimensionCalculatedRenderingInfo info)
        {
            if (info.AnchorLine1?.Length != 2
                || info.AnchorLine2?.Length != 2)
            {
                // Lines don't exist - can't do anything.
                return;
            }

            var line1Vector = info.AnchorLine1[1] - info.AnchorLine1[0];
            line1Vector.Normalize();

            var line2Vector = info.AnchorLine2[1] - info.AnchorLine2[0];
            line2Vector.Normalize();

            // The radius equals the length of the text offset, so the text point lies on the arc's
            // circle and later arcs can run to it.
            info.DimensionArcRadius = dimension.TextLocation.Length;

            // Calculate the intersection point and imagine that's the origin of the coordinate system
            //        ^
            //        |
            //     -------> (line2)
            //   <--|
            //      |
            //      v  (line1)
            var line1 = info.AnchorLine1;
            var line2 = info.AnchorLine2;
            Matrix basisTransformationMatrix = GetBasisTransformationMatrix(line1, line2, info.IntersectionPoint);

            // Swap start and end arc points depending on target sector
            double tXSign = dimension.TargetSector.XSign;
            double tYSign = dimension.TargetSector.YSign;

            // In the basis, going from (tX, 0) to (0, tY) has cross product tX*tY. The cross
            // product of the line directions gives the sign that the basis adds when mapped to the
            // page.
            int oppositeOrClockwise = (Vector.CrossProduct(new Vector(tXSign, 0), new Vector(0, tYSign)) > 0) ? 1 : -1;
            int oppositeOrClockwise2 = (Vector.CrossProduct(line1Vector, line2Vector) > 0) ? 1 : -1;

            // When the two signs differ, start-to-end would turn the other way on the page, so the
            // ends are swapped. This keeps cross(start - I, end - I) positive. For example, with
            // u1 = (1, 0), u2 = (0, 1) and target (1, -1), start becomes I + (0, -r) and end
            // becomes I + (r, 0).
            bool swapStartEnd = (oppositeOrClockwise != oppositeOrClockwise2);

            var arcPoint1 = basisTransformationMatrix.Transform(new Point(info.DimensionArcRadius * tXSign, 0));
            var arcPoint2 = basisTransformationMatrix.Transform(new Point(0, info.DimensionArcRadius * tYSign));

            if (swapStartEnd)
            {
                info.TargetSectorArcStartPoint = arcPoint2;
                info.TargetSectorArcEndPoint = arcPoint1;
            }
            else
            {
                info.TargetSectorArcStartPoint = arcPoint1;
                info.TargetSectorArcEndPoint = arcPoint2;
            }

            info.ExtensionLine1 = CalculateExtensionLine(dimension, info.TargetSectorArcStartPoint, swapStartEnd ? info.AnchorLine2 : info.AnchorLine1);
            info.ExtensionLine2 = CalculateExtensionLine(dimension, info.TargetSectorArcEndPoint, swapStartEnd ? info.AnchorLine1 : info.AnchorLine2);
        }

        /// <summary>
        /// The order matters: intersection, anchor lines and text point must be set before the arc,
        /// the arc must exist before the value and layout, and layout may move TextPoint.
        /// </summary>
        public AngularDimensionCalculatedRenderingInfo CalculateRenderingInfo(IDrawingPageRenderer pageRenderer, AngularDimensionDocumentItem dimension, Size textSize)
        {
            var info = new AngularDimensionCalculatedRenderingInfo();
            var line1 = snapAnchorService.GetAnchorPointsOnPage(dimension.LineAnchor1, pageRenderer).ToArray();
            var line2 = snapAnchorService.GetAnchorPointsOnPage(dimension.LineAnchor2, pageRenderer).ToArray();
            if (line1.Length == 2 && line2.Length == 2)
            {
                info.IntersectionPoint = MathService.GetLinesIntersectionPoint(line1[0], line1[1], line2[0], line2[1]) ?? new Point(0, 0);
            }

            info.AnchorLine1 = line1;
            info.AnchorLine2 = line2;
            info.TextPoint = (Point)((Vector)info.IntersectionPoint + dimension.TextLocation);
            CalculateTargetSectorArc(dimension, info);
            // The value comes from the straight distance between the two arc endpoints at the arc
            // radius, so it is fixed before layout and does not depend on textSize.
            info.DimensionValueInDegrees = MathService.AngularDistanceFromChordLength(info.DimensionArcRadius, MathService.Distance(info.TargetSectorArcStartPoint, info.TargetSectorArcEndPoint));

            CalculateDimensionLinesAndTextPoint(dimension, info, textSize);
            return info;
        }

        /// <summary>
        /// Chooses the inside or outside arrow layout and publishes fresh arrow and arc lists.
        /// Arrows are stored as (tail, tip) pairs, and arcs as (start, through, end) triples.
        /// </summary>
        private void CalculateDimensionLinesAndTextPoint(AngularDimensionDocumentItem dimension, AngularDimensionCalculatedRenderingInfo info, Size textSize)
        {
            var arrows = new List<Tuple<Point, Point>>();
            var lineArcs = new List<Tuple<Point, Point, Point>>();

            switch (dimension.ArrowPosition)
            {
                case (AngularDimensionArrowPosition.Automatic):
                    // Automatic chooses inside only when the arrows fit and the text either sits
                    // outside the target sector or fits between the arrows; otherwise it falls
                    // back to outside.
                    if (DoArrowsFitInsideTargetSegment(dimension, info) && (!IsTextInsideTargetSector(dimension, info) || DoesTextFitInsideTargetSegment(dimension, info, textSize)))
                    {
                        CalculateArrowsAndDimensionArcsInside(dimension, info, textSize, arrows, lineArcs);
                        break;
                    }
                    CalculateArrowsAndDimensionArcsOutside(dimension, info, textSize, arrows, lineArcs);
                    break;
                case (AngularDimensionArrowPosition.Inside):
                    CalculateArrowsAndDimensionArcsInside(dimension, info, textSize, arrows, lineArcs);
                    break;
                case (AngularDimensionArrowPosition.Outside):
                    CalculateArrowsAndDimensionArcsOutside(dimension, info, textSize, arrows, lineArcs);
                    break;
                default:
                    // Reached only for an ArrowPosition value outside the three handled cases.
                    throw new Exception();
            }

            info.Arrows = arrows;
            info.DimensionLineArcs = lineArcs;
        }

        /// <summary>
        /// Places each arrow beyond its arc end, pointing back at that end, with a short arc stub
        /// past it. Positive rotation moves past the end point and negative rotation moves before
        /// the start point, which relies on the start-to-end order set by CalculateTargetSectorArc.
        /// </summary>
        private void CalculateArrowsAndDimensionArcsOutside(AngularDimensionDocumentItem dimension, AngularDimensionCalculatedRenderingInfo info, Size textSize, List<Tuple<Point, Point>> arrows, List<Tuple<Point, Point, Point>> arcs)
        {
            double scaledAngularArrowLength = MathService.AngularDistanceFromChordLength(info.DimensionArcRadius, dimension.ArrowStyle.FullLength);
            double scaledAngularArrowlinemarLength = MathService.AngularDistanceFromChordLength(info.DimensionArcRadius, dimension.ArrowStyle.Length);

            var arrowTip1 = MathService.RotatePoint(info.TargetSectorArcEndPoint, info.IntersectionPoint, scaledAngularArrowLength);
            var arrowPlace1 = MathService.RotatePoint(info.TargetSectorArcEndPoint, info.IntersectionPoint, scaledAngularArrowLength / 2);
            var arrowEnd1 = MathService.RotatePoint(info.TargetSectorArcEndPoint, info.IntersectionPoint, scaledAngularArrowlinemarLength);
            var arrowArcEnd1Base = MathService.AngularDistanceFromChordLength(info.DimensionArcRadius, arrowDrawingService.GetStickingOutArrowLineTipCorrection(dimension.ArrowStyle, dimension.DimensionLineStyle.Thickness));
            var arrowArcEnd1 = MathService.RotatePoint(info.TargetSectorArcEndPoint, info.IntersectionPoint, arrowArcEnd1Base);
            // The stub begins one tip-correction angle past the end point, runs through the
            // halfway point and stops at the full arrow length.
            arcs.Add(new Tuple<Point, Point, Point>(arrowArcEnd1, arrowPlace1, arrowTip1));
            arrows.Add(new Tuple<Point, Point>(arrowEnd1, info.TargetSectorArcEndPoint));

            var arrowTip2 = MathService.RotatePoint(info.TargetSectorArcStartPoint, info.IntersectionPoint, -scaledAngularArrowLength);
            var arrowPlace2 = MathService.RotatePoint(info.TargetSectorArcStartPoint, info.IntersectionPoint, -scaledAngularArrowLength / 2);
            var arrowEnd2 = MathService.RotatePoint(info.TargetSectorArcStartPoint, info.IntersectionPoint, -scaledAngularArrowlinemarLength);
            var arrowArcEnd2 = MathService.RotatePoint(info.TargetSectorArcStartPoint, info.IntersectionPoint, -arrowArcEnd1Base);
            arcs.Add(new Tuple<Point, Point, Point>(arrowArcEnd2, arrowPlace2, arrowTip2));
            arrows.Add(new Tuple<Point, Point>(arrowEnd2, info.TargetSectorArcStartPoint));

            // When the text sits inside the sector, only the two stubs are added and no arc joins
            // the ends in this layout.
            if (!IsTextInsideTargetSector(dimension, info))
            {
                CalculateDimensionArcAndElbowForTextOutsideOfArc(dimension, info, textSize, arcs, true);
            }
        }

        /// <summary>
        /// Tests the top, bottom, left and right edges in that order and returns the first hit as
        /// origin + direction × the returned distance. Callers cast from the box centre, so an edge
        /// is normally hit; a miss throws.
        /// </summary>
        private Point GetRayWithRectangleIntersection(Ray ray, Rect rect)
        {
            var segments = new Tuple<Point, Point>[]
            {
                new Tuple<Point, Point>(rect.TopLeft, rect.TopRight),
                new Tuple<Point, Point>(rect.BottomLeft, rect.BottomRight),
                new Tuple<Point, Point>(rect.TopLeft, rect.BottomLeft),
                new Tuple<Point, Point>(rect.TopRight, rect.BottomRight),
            };
            foreach (var segment in segments)
            {
                double? distance = MathService.GetRayToLineSegmentIntersection(ray, segment.Item1, segment.Item2);
                if (distance != null)
                {
                    return ray.Origin + ray.Direction * distance.Value;
                }
            }
            throw new Exception();
        }

        /// <summary>
        /// Draws an arc along the circle from the nearer arc end to the text point, then adds a
        /// horizontal elbow and moves TextPoint to the label centre. When arrowsOutside is true,
        /// the arc starts where the outside stub starts, so the two pieces meet.
        /// </summary>
        private void CalculateDimensionArcAndElbowForTextOutsideOfArc(AngularDimensionDocumentItem dimension, AngularDimensionCalculatedRenderingInfo info, Size textSize, List<Tuple<Point, Point, Point>> arcs, bool arrowsOutside)
        {
            double distanceFromEnd = MathService.Distance(info.TextPoint, info.TargetSectorArcEndPoint);
            double distanceFromStart = MathService.Distance(info.TextPoint, info.TargetSectorArcStartPoint);
            var elbowPosition = dimension.ElbowPosition;
            // cross(v, (1, 0)) equals -v.Y, so this is true when the start point lies at a smaller
            // page Y than the intersection.
            bool startPointIsClockwise = (Vector.CrossProduct(info.TargetSectorArcStartPoint - info.IntersectionPoint, new Vector(1, 0)) > 0);
            var arrowArcEnd1Base = MathService.AngularDistanceFromChordLength(info.DimensionArcRadius, arrowDrawingService.GetStickingOutArrowLineTipCorrection(dimension.ArrowStyle, dimension.DimensionLineStyle.Thickness));

            if (distanceFromEnd < distanceFromStart)
            {
                // The through-point is the end point rotated by the angle for half the end-to-text
                // distance, which keeps it on the circle between the end and the text.
                var arcCenter = MathService.RotatePoint(info.TargetSectorArcEndPoint, info.IntersectionPoint, MathService.AngularDistanceFromChordLength(info.DimensionArcRadius, distanceFromEnd / 2));
                var arcStart = info.TargetSectorArcEndPoint;
                if (arrowsOutside)
                {
                    arcStart = MathService.RotatePoint(arcStart, info.IntersectionPoint, arrowArcEnd1Base);
                }
                arcs.Add(new Tuple<Point, Point, Point>(arcStart, arcCenter, info.TextPoint));
                if (elbowPosition == AngularDimensionElbowPosition.Automatic)
                {
                    // An Automatic elbow is resolved here from which end is nearer and where the
                    // start point lies.
                    elbowPosition = startPointIsClockwise ? AngularDimensionElbowPosition.Left : AngularDimensionElbowPosition.Right;
                }
            }
            else
            {
                var arcCenter = MathService.RotatePoint(info.TextPoint, info.IntersectionPoint, MathService.AngularDistanceFromChordLength(info.DimensionArcRadius, distanceFromStart / 2));
                var arcEnd = info.TargetSectorArcStartPoint;
                if (arrowsOutside)
                {
                    arcEnd = MathService.RotatePoint(arcEnd, info.IntersectionPoint, -arrowArcEnd1Base);
                }
                arcs.Add(new Tuple<Point, Point, Point>(info.TextPoint, arcCenter, arcEnd));
                if (elbowPosition == AngularDimensionElbowPosition.Automatic)
                {
                    elbowPosition = startPointIsClockwise ? AngularDimensionElbowPosition.Right : AngularDimensionElbowPosition.Left;
                }
            }

            // Left moves the elbow 20 units in +X and Right moves it 20 units in -X. The label
            // centre then shifts a further half its width plus the margin, so text 30 wide ends up
            // centred 40 units from the arc point.
            if (elbowPosition == AngularDimensionElbowPosition.Left)
            {
                var elbowPoint1 = info.TextPoint;
                info.TextPoint += new Vector(20, 0);
                info.ElbowLine = new Tuple<Point, Point>(elbowPoint1, info.TextPoint);
                info.TextPoint += new Vector(textSize.Width / 2 + TextToDimensionArcMargin, 0);
            }
            else if (elbowPosition == AngularDimensionElbowPosition.Right)
            {
                var elbowPoint1 = info.TextPoint;
                info.TextPoint += new Vector(-20, 0);
                info.ElbowLine = new Tuple<Point, Point>(elbowPoint1, info.TextPoint);
                info.TextPoint += new Vector(-textSize.Width / 2 - TextToDimensionArcMargin, 0);
            }
            else
            {
                // Reached only if ElbowPosition is neither Left, Right nor Automatic.
                throw new Exception();
            }
        }

        /// <summary>
        /// Puts arrows inside the arc, pointing out at each end, then either splits the arc around
        /// text that sits inside the sector or draws the whole arc plus an elbow to text that sits
        /// outside it.
        /// </summary>
        private void CalculateArrowsAndDimensionArcsInside(AngularDimensionDocumentItem dimension, AngularDimensionCalculatedRenderingInfo info, Size textSize, List<Tuple<Point, Point>> arrows, List<Tuple<Point, Point, Point>> arcs)
        {
            // Arrows are drawn only when the chord exceeds twice the arrow Length, so with a chord
            // of 15 and a Length of 8 no arrows are added.
            if (MathService.Distance(info.TargetSectorArcStartPoint, info.TargetSectorArcEndPoint) > dimension.ArrowStyle.Length * 2)
            {
                var scaledAngularArrowlinemarLength = MathService.AngularDistanceFromChordLength(info.DimensionArcRadius, dimension.ArrowStyle.Length);

                var arrowEnd1 = MathService.RotatePoint(info.TargetSectorArcEndPoint, info.IntersectionPoint, -scaledAngularArrowlinemarLength);
                arrows.Add(new Tuple<Point, Point>(arrowEnd1, info.TargetSectorArcEndPoint));


                var arrowEnd2 = MathService.RotatePoint(info.TargetSectorArcStartPoint, info.IntersectionPoint, scaledAngularArrowlinemarLength);
                arrows.Add(new Tuple<Point, Point>(arrowEnd2, info.TargetSectorArcStartPoint));
            }

            if (IsTextInsideTargetSector(dimension, info))
            {
                CalculateDimensionArcsSplitByText(dimension, info, textSize, arcs);
                return;
            }

            var arcCenter = MathService.RotatePoint(info.TargetSectorArcStartPoint, info.IntersectionPoint, MathService.AngularDistanceFromChordLength(info.DimensionArcRadius, MathService.Distance(info.TargetSectorArcStartPoint, info.TargetSectorArcEndPoint) / 2));
            var arcStart = info.TargetSectorArcStartPoint;
            var arcEnd = info.TargetSectorArcEndPoint;
            var scaledArrowElbowMargin = MathService.AngularDistanceFromChordLength(info.DimensionArcRadius, arrowDrawingService.GetStickingOutArrowLineTipCorrection(dimension.ArrowStyle, dimension.DimensionLineStyle.Thickness));
            // Both ends are pulled inward by the tip correction, so the arc stops at the arrow
            // tips instead of running past them.
            arcStart = MathService.RotatePoint(arcStart, info.IntersectionPoint, scaledArrowElbowMargin);
            arcEnd = MathService.RotatePoint(arcEnd, info.IntersectionPoint, -scaledArrowElbowMargin);
            arcs.Add(new Tuple<Point, Point, Point>(arcStart, arcCenter, arcEnd));
            // arrowsOutside is false, so the arc to the text starts at the exact arc end, not at a
            // stub offset.
            CalculateDimensionArcAndElbowForTextOutsideOfArc(dimension, info, textSize, arcs, false);
        }

        /// <summary>
        /// True when both sector signs are flipped, meaning the target is the sector facing the one
        /// that was clicked; both fit tests then report a fit without measuring.
        /// </summary>
        private bool IsTargetSectorOppositeToSelectionSector(AngularDimensionDocumentItem dimension)
        {
            return dimension.TargetSector.XSign == -dimension.SelectionSector.XSign
                    && dimension.TargetSector.YSign == -dimension.SelectionSector.YSign;
        }

        /// <summary>
        /// Measures the text box, inflated by the margin, along the tangent through its centre and
        /// compares that with the chord less two full arrow lengths. For example, a 40×10 box with
        /// a horizontal tangent measures 50, which fits a chord of 100 with full arrows of 10 (100
        /// - 20 = 80).
        /// </summary>
        private bool DoesTextFitInsideTargetSegment(AngularDimensionDocumentItem dimension, AngularDimensionCalculatedRenderingInfo info, Size textSize)
        {
            if (IsTargetSectorOppositeToSelectionSector(dimension))
            {
                return true;
            }

            var centerToTextVector = info.TextPoint - info.IntersectionPoint;
            centerToTextVector.Normalize();
            // Rotating the unit radial vector by 90 about the origin gives the tangent direction;
            // the rotation unit matches the degree values produced elsewhere in this class.
            var rotatedVector = (Vector)MathService.RotatePoint((Point)centerToTextVector, new Point(), 90);

            var textBounds = new Rect(info.TextPoint - new Vector(textSize.Width, textSize.Height) * 0.5, textSize);
            textBounds.Inflate(TextToDimensionArcMargin, TextToDimensionArcMargin);
            var p1 = GetRayWithRectangleIntersection(new Ray(info.TextPoint, rotatedVector), textBounds);
            var p2 = GetRayWithRectangleIntersection(new Ray(info.TextPoint, -rotatedVector), textBounds);

            return MathService.Distance(p1, p2) < (MathService.Distance(info.TargetSectorArcStartPoint, info.TargetSectorArcEndPoint) - dimension.ArrowStyle.FullLength * 2);
        }

        /// <summary>
        /// For example, a chord of 15 with a FullLength of 8 gives 15 &gt; 16, which is false, so
        /// automatic layout goes outside.
        /// </summary>
        private bool DoArrowsFitInsideTargetSegment(AngularDimensionDocumentItem dimension, AngularDimensionCalculatedRenderingInfo info)
        {
            if (IsTargetSectorOppositeToSelectionSector(dimension))
            {
                return true;
            }

            return MathService.Distance(info.TargetSectorArcStartPoint, info.TargetSectorArcEndPoint) > dimension.ArrowStyle.FullLength * 2;
        }

        /// <summary>
        /// Splits the arc into two pieces that stop where the tangent through the text centre
        /// leaves the inflated text box, one piece toward each arc end. A piece is kept only if its
        /// far end lies beyond that box edge plus the tip correction, so a box that covers an end
        /// drops that piece.
        /// </summary>
        private void CalculateDimensionArcsSplitByText(AngularDimensionDocumentItem dimension, AngularDimensionCalculatedRenderingInfo info, Size textSize, List<Tuple<Point, Point, Point>> arcs)
        {
            var centerToTextVector = info.TextPoint - info.IntersectionPoint;
            centerToTextVector.Normalize();
            var rotatedVector = (Vector)MathService.RotatePoint((Point)centerToTextVector, new Point(), 90);

            var textBounds = new Rect(info.TextPoint - new Vector(textSize.Width, textSize.Height) * 0.5, textSize);
            textBounds.Inflate(TextToDimensionArcMargin, TextToDimensionArcMargin);

            // This local intersectionPoint is the box edge hit, not the lines' intersection stored
            // in info.
            var intersectionPoint = GetRayWithRectangleIntersection(new Ray(info.TextPoint, rotatedVector), textBounds);

            var arcStart = MathService.RotatePoint(info.TextPoint, info.IntersectionPoint, MathService.AngularDistanceFromChordLength(info.DimensionArcRadius, MathService.Distance(intersectionPoint, info.TextPoint)));
            var arcEnd = info.TargetSectorArcEndPoint;
            var arcCenter = MathService.RotatePoint(arcStart, info.IntersectionPoint, MathService.AngularDistanceFromChordLength(info.DimensionArcRadius, MathService.Distance(arcStart, arcEnd) / 2));
            // This margin is a length; it is converted to an angle to trim the arc end and is used
            // directly in the keep test below.
            var scaledArrowElbowMargin = arrowDrawingService.GetStickingOutArrowLineTipCorrection(dimension.ArrowStyle, dimension.DimensionLineStyle.Thickness);
            var scaledAngularArrowElbowMargin = MathService.AngularDistanceFromChordLength(info.DimensionArcRadius, scaledArrowElbowMargin);
            arcEnd = MathService.RotatePoint(arcEnd, info.IntersectionPoint, -scaledAngularArrowElbowMargin);

            if (MathService.Distance(info.TextPoint, arcEnd) > MathService.Distance(info.TextPoint, intersectionPoint) + scaledArrowElbowMargin)
            {
                arcs.Add(new Tuple<Point, Point, Point>(arcStart, arcCenter, arcEnd));
            }

            // The second piece mirrors the first: it runs from the start point to the -tangent box
            // edge, and its start is trimmed forward by the tip correction.
            arcStart = info.TargetSectorArcStartPoint;
            intersectionPoint = GetRayWithRectangleIntersection(new Ray(info.TextPoint, -rotatedVector), textBounds);
            arcEnd = MathService.RotatePoint(info.TextPoint, info.IntersectionPoint, -MathService.AngularDistanceFromChordLength(info.DimensionArcRadius, MathService.Distance(intersectionPoint, info.TextPoint)));
            arcCenter = MathService.RotatePoint(arcStart, info.IntersectionPoint, MathService.AngularDistanceFromChordLength(info.DimensionArcRadius, MathService.Distance(arcStart, arcEnd) / 2));
            arcStart = MathService.RotatePoint(arcStart, info.IntersectionPoint, scaledAngularArrowElbowMargin);

            if (MathService.Distance(info.TextPoint, arcStart) > MathService.Distance(info.TextPoint, intersectionPoint) + scaledArrowElbowMargin)
            {
                arcs.Add(new Tuple<Point, Point, Point>(arcStart, arcCenter, arcEnd));
            }
        }

        /// <summary>
        /// Compares the target sector with the sector of the current TextPoint. This must run
        /// before the elbow step moves TextPoint off the arc, which is true in both layout paths.
        /// </summary>
        private bool IsTextInsideTargetSector(AngularDimensionDocumentItem dimension, AngularDimensionCalculatedRenderingInfo info)
        {
            var selectedSector = dimension.TargetSector;
            var currentSector = GetSectorFromPointOnCircle(info, info.TextPoint);
            return (selectedSector.XSign == currentSector.XSign && selectedSector.YSign == currentSector.YSign);
        }

        #endregion

        /// <summary>
        /// Builds an extension line from the nearer anchor endpoint toward the arc point, or
        /// returns null when the arc point lies within 0.0001 of the anchor segment. anchorLine
        /// must hold two points, which CalculateTargetSectorArc checks first.
        /// </summary>
        private Tuple<Point, Point>? CalculateExtensionLine(AngularDimensionDocumentItem dimension, Point arcStartPoint, Point[] anchorLine)
        {
            const double Delta = 0.0001;
            if (MathService.DistanceToLineSegment(arcStartPoint, anchorLine[0], anchorLine[1]) > Delta)
            {
                Point closestPointOnAnchor;
                if (MathService.Distance(arcStartPoint, anchorLine[0]) < MathService.Distance(arcStartPoint, anchorLine[1]))
                {
                    closestPointOnAnchor = anchorLine[0];
                }
                else
                {
                    closestPointOnAnchor = anchorLine[1];
                }

                var lineVector = arcStartPoint - closestPointOnAnchor;
                double lineLength = lineVector.Length;
                lineVector.Normalize();

                // The gap is skipped when the run is no longer than the gap, so a short run starts
                // right at the anchor end.
                double extensionLinesGapOrZero = (lineLength > dimension.ExtensionLinesGap) ? dimension.ExtensionLinesGap : 0;

                // For example, anchor end (0, 0), arc point (10, 0), gap 2 and offset 3 give p1 =
                // (2, 0) and p2 = (13, 0), ending 3 past the arc.
                var p1 = closestPointOnAnchor + lineVector * extensionLinesGapOrZero;
                var p2 = p1 + lineVector * (MathService.Distance(p1, arcStartPoint) + dimension.ExtensionLinesOffset);
                return new Tuple<Point, Point>(p1, p2);
            }
            return null;
        }

        /// <summary>
        /// Gives the same intersection the other methods use, or the origin when either line lacks
        /// two points or the lines do not intersect.
        /// </summary>
        public Point GetTargetLinesIntersectionPoint(IDrawingPageRenderer pageRenderer, AngularDimensionDocumentItem dimension)
        {
            var line1 = snapAnchorService.GetAnchorPointsOnPage(dimension.LineAnchor1, pageRenderer).ToArray();
            var line2 = snapAnchorService.GetAnchorPointsOnPage(dimension.LineAnchor2, pageRenderer).ToArray();

            Point intersectionPoint = new Point(0, 0);
            if (line1.Length == 2 && line2.Length == 2)
            {
                intersectionPoint = MathService.GetLinesIntersectionPoint(line1[0], line1[1], line2[0], line2[1]) ?? new Point(0, 0);
            }

            return intersectionPoint;
        }

        public double CalculateDimensionValue(AngularDimensionDocumentItem dimension, IDrawingPageRenderer pageRenderer)
        {
            // Runs the full layout with an empty text size only to read the value, which is fixed
            // before text size is ever used.
            var info = CalculateRenderingInfo(pageRenderer, dimension, new Size());
            return info.DimensionValueInDegrees;
        }
    }
}
