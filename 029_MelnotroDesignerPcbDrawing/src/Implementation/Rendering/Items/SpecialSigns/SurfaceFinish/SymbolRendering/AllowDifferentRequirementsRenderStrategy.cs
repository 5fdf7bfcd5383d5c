/*
 * Draws a base surface-finish symbol between two circular bracket arcs placed just after the rack
 * of an outer base symbol. Update reads the outer symbol's Height, BasePoint and Rack end, sizes
 * both arcs from that height, lays out a private inner BaseSymbolRenderStrategy between them, and
 * stores the combined Bounds. Draw paints the left arc, the inner symbol and the right arc through
 * the shared ArcRenderingHelper. All geometry is cached in fields, so Update has to run again
 * whenever the outer symbol or its rack changes.
 */
using System;
using System.Windows;
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation.Extensions;
using Melnotro.Sdk.Core.Graphics;

namespace Melnotro.Designer.PcbDrawing.Implementation.Rendering.Items.SpecialSigns.SurfaceFinish.SymbolRendering
{
    internal class AllowDifferentRequirementsRenderStrategy : IExtendedSymbolRenderStrategy
    {
        /// <summary>
        /// Owned inner symbol, repositioned on every Update with the height-based UpdateGeometry
        /// overload.
        /// </summary>
        private readonly BaseSymbolRenderStrategy internalSymbol = new();
        private readonly ArcRenderingHelper arcHelper;
        private const double LeftMargin = 4;
        private const double InternalMargin = 2;
        /// <summary>
        /// Half the angle each bracket arc spans; radius and sagitta below come from its sine and
        /// cosine.
        /// </summary>
        private const double BracketArkHalfAngleRadians = Angle.Degrees30InRadians * 0.5;
        private static readonly double BracketArkHalfAngleSin = Math.Sin(BracketArkHalfAngleRadians);
        private static readonly double BracketArkHalfAngleCos = Math.Cos(BracketArkHalfAngleRadians);
        private double radius;
        private Point leftArcStart;
        private Point leftArcMiddle;
        private Point leftArcEnd;
        private Point leftArcCenter;
        private Point rightArcStart;
        private Point rightArcEnd;
        private Point rightArcMiddle;
        private Point rightArcCenter;
        private Rect? bounds;

        public AllowDifferentRequirementsRenderStrategy(ArcRenderingHelper arcHelper, BaseSymbolRenderStrategy baseSymbolRenderer)
        {
            this.arcHelper = arcHelper;
            Update(baseSymbolRenderer);
        }

        public Rect? Bounds => bounds;

        public void Update(BaseSymbolRenderStrategy baseSymbolRenderer)
        {
            var halfHeight = baseSymbolRenderer.Height / 2;
            // The arc's chord equals Height, so radius is halfHeight over the half-angle sine,
            // e.g. Height 10 with a sine of 0.25 gives radius 20.
            radius = halfHeight / BracketArkHalfAngleSin;
            // Sagitta: how far the arc's midpoint bulges beyond the straight chord through its end
            // points.
            var arkShift = radius * (1 - BracketArkHalfAngleCos);
            // X of the left chord; subtracting arkShift later puts the bulge exactly LeftMargin
            // past the rack end.
            var leftArcMiddleX = baseSymbolRenderer.Rack.EndPoint.X + LeftMargin + arkShift;

            leftArcStart = new Point(leftArcMiddleX, baseSymbolRenderer.BasePoint.Y);
            leftArcMiddle = new Point(leftArcMiddleX - arkShift, baseSymbolRenderer.BasePoint.Y + halfHeight);
            leftArcEnd = new Point(leftArcStart.X, baseSymbolRenderer.BasePoint.Y + baseSymbolRenderer.Height);
            // The center lies one radius to the right of the leftward bulge, so the left arc opens
            // toward the inner symbol.
            leftArcCenter = new Point(leftArcMiddleX - arkShift + radius, baseSymbolRenderer.BasePoint.Y + halfHeight);
            // The inner symbol starts InternalMargin inside the left chord and takes the outer
            // symbol's height.
            internalSymbol.UpdateGeometry(leftArcStart.ShiftX(InternalMargin), baseSymbolRenderer.Height);


            // The right chord sits InternalMargin plus arkShift past the inner right branch end,
            // mirroring the left bracket with its bulge pointing right.
            var rightArcMiddleX = internalSymbol.RightBranch.EndPoint.X + arkShift + InternalMargin;
            rightArcStart = new Point(rightArcMiddleX, baseSymbolRenderer.BasePoint.Y);
            rightArcMiddle = new Point(rightArcMiddleX + arkShift, baseSymbolRenderer.BasePoint.Y + halfHeight);
            rightArcEnd = new Point(rightArcMiddleX, baseSymbolRenderer.BasePoint.Y + baseSymbolRenderer.Height);
            rightArcCenter = new Point(rightArcMiddleX + arkShift - radius, baseSymbolRenderer.BasePoint.Y + halfHeight);

            // Width runs from the left chord to the right arc's bulge.
            bounds = new Rect(
                leftArcStart.X,
                baseSymbolRenderer.BasePoint.Y,
                rightArcMiddleX - leftArcStart.X + arkShift,
                baseSymbolRenderer.Height);
        }

        public void Draw(PageCoordsAdapterDrawingContextWrapper context, LineStyle lineStyle)
        {
            arcHelper.DrawArc(context, lineStyle, leftArcCenter, radius, leftArcStart, leftArcMiddle, leftArcEnd);

            internalSymbol.Draw(context, lineStyle);

            arcHelper.DrawArc(context, lineStyle, rightArcCenter, radius, rightArcStart, rightArcMiddle, rightArcEnd);
        }
    }
}
