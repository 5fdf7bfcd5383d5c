/*
 * Draws a polyline through Points with the operation's Pen. Without a dash pattern, each pair of
 * neighbouring points becomes one round-capped line. With a dash pattern, the polyline is walked
 * segment by segment and each dash is filled as a rectangle one pen wide, so the pattern carries
 * on across vertices. The scaled pattern and the dash brush are built on first use and cached in
 * the instance. The snap designation is set only while drawing and is reset afterwards.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Media;
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation.Extensions;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Board;

namespace Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Harness.Geometry
{
    public class GeometryOperationLines : GeometryOperation
    {
        #region Fields

        /// <summary>
        /// A tolerance in drawing units. A remaining segment length or dash length below it counts
        /// as used up, so round-off never leaves a near-zero step.
        /// </summary>
        private const double DashEpsilon = 0.1;

        private FillStyle dashBrush;
        /// <summary>
        /// Built once and kept. Later changes to Pen.DashPattern or Pen.Thickness are not picked up
        /// by this instance.
        /// </summary>
        private double[] preparedDashPattern;

        #endregion Fields

        public GeometryOperationLines() : base(GeometryOperationType.Lines)
        {
        }

        #region Methods

        public void ApplySolid(DrawingContextWrapper wrapper)
        {
            // Fewer than two points draws nothing. Round caps at both ends make the neighbouring
            // lines meet without visible gaps.
            for (int position = 1; position < Points.Length; position++)
            {
                wrapper.DrawLine(Points[position - 1], Points[position], Pen,
                    System.Windows.Media.PenLineCap.Round,
                    System.Windows.Media.PenLineCap.Round);
            }
        }

        private void PrepareDashPattern()
        {
            if(preparedDashPattern != null)
            {
                return;
            }
            preparedDashPattern = new double[Pen.DashPattern.Length];
            for(int i=0;i<Pen.DashPattern.Length;i++)
            {
                // Pattern entries are multiples of the pen thickness. For example, {2, 1} with
                // thickness 0.5 becomes {1, 0.5}: a dash 1 unit long, then a gap of 0.5.
                preparedDashPattern[i] = Pen.DashPattern[i] * Pen.Thickness;
            }
        }

        private FillStyle GetDashBrush()
        {
            if (dashBrush == null)
            {
                dashBrush = new FillStyle()
                {
                    Color = Pen.Color
                };
            }
            return dashBrush;
        }

        private void DrawDashRect(DrawingContextWrapper wrapper,Point p1,Point p2, Vector offset)
        {
            // The offset is half the pen thickness, perpendicular to the segment, so the four
            // corners bound a rectangle one pen wide around p1–p2.
            var tLeft = p1 + offset;
            var bLeft = p1 - offset;
            var bRight = p2 - offset;
            var tRight = p2 + offset;

            var dashGeometry = wrapper.CreateStreamGeometry();
            dashGeometry.BeginFigure(tLeft, isFilled: true, isClosed: true);
            dashGeometry.LineTo(bLeft, false, false);
            dashGeometry.LineTo(bRight, true, false);
            dashGeometry.LineTo(tRight, true, false);
            // Drawn with no pen and only the dash brush, so the edge stroke flags above have no
            // visible effect.
            dashGeometry.Draw(null,GetDashBrush());
        }

        /// <summary>
        /// Expects PrepareDashPattern to have run first, as ApplyToWrapper does. Otherwise
        /// preparedDashPattern is null.
        /// </summary>
        public void ApplyDash(DrawingContextWrapper wrapper)
        {
            if (Points.Length < 2)
            {
                return;
            }
            // position indexes the pattern, where even entries are dashes and odd entries are
            // gaps. currentDrawn is how much of that entry has been used, and drawn is how much of
            // the current segment has been used.
            int position = 0;
            double currentDrawn = 0;
            double drawn = 0;
            int patternLen = preparedDashPattern.Length;
            int currentSegment = 0;
            // A starting length of 0 sends the first pass into the advance branch, which loads the
            // segment from Points[0] to Points[1].
            double currentSegmentLength = 0;
            Vector currentSegmentDir = new Vector(0, 0);
            Vector currentSegmentPerpendicular = new Vector(0, 0);
            Point currentSegmentStart = Points[0];
            while (currentSegment < Points.Length)
            {
                if (currentSegmentLength - drawn < DashEpsilon)
                {
                    currentSegment++;
                    if(currentSegment == Points.Length)
                    {
                        break;
                    }
                    currentSegmentDir = Points[currentSegment] - Points[currentSegment - 1];
                    currentSegmentPerpendicular = new Vector(-currentSegmentDir.Y, currentSegmentDir.X);
                    // For a zero-length segment this vector is not finite. It is never used,
                    // because the length check below skips drawing and the next pass advances.
                    currentSegmentPerpendicular = currentSegmentPerpendicular / currentSegmentPerpendicular.Length * Pen.Thickness / 2;
                    currentSegmentLength = currentSegmentDir.Length;
                    drawn = 0;
                    currentSegmentStart = Points[currentSegment - 1];
                }
                if (currentSegmentLength > DashEpsilon)
                {
                    // Takes the shorter of what is left of the pattern entry and what is left of
                    // the segment. With an entry of 1, 0.3 already used and 0.5 of the segment
                    // left, toDraw is 0.5. The entry then continues on the next segment with 0.8
                    // used.
                    double toDraw = Math.Min(preparedDashPattern[position] - currentDrawn, currentSegmentLength - drawn);
                    Point p = currentSegmentStart + currentSegmentDir * toDraw / currentSegmentLength;
                    if (position % 2 == 0)
                    {
                        DrawDashRect(wrapper, currentSegmentStart, p, currentSegmentPerpendicular);
                    }
                    currentSegmentStart = p;
                    drawn += toDraw;
                    currentDrawn += toDraw;
                    // Once the entry is used up, moves to the next entry, wrapping to the start of
                    // the pattern.
                    if (preparedDashPattern[position] - currentDrawn < DashEpsilon)
                    {
                        position = (position + 1) % patternLen;
                        currentDrawn = 0;
                    }
                }
            }
        }
       

        public override void ApplyToWrapper(DrawingContextWrapper wrapper)
        {
            wrapper.SetDesignationMode(SnapDesignation);
            try
            {
                if (Pen.DashPattern != null)
                {
                    PrepareDashPattern();
                    ApplyDash(wrapper);
                    return;
                }
                ApplySolid(wrapper);
            }
            finally
            {
                // Runs even if drawing throws, so later operations never inherit this snap
                // designation.
                wrapper.SetDesignationMode(DrawingSnapDesignation.None);
            }
            
        }

        protected override Rect CalcBounds()
        {
            // The bounds cover the points only and are not widened by the pen thickness.
            return Points.GetPointsBounds();
        }

        #endregion Methods

        #region Properties

        public Point[] Points { get; set; }

        #endregion Properties
    }
}
