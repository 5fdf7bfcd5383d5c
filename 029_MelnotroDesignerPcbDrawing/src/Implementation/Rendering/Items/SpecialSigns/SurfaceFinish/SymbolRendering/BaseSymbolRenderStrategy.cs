/*
 * Builds and draws the V-shaped base of a surface-finish symbol: two branches from a shared
 * BasePoint plus a rack along the direction orthogonal to Normal. One UpdateGeometry overload
 * sizes it from the text renderer's TextHeight, the other fits a smaller copy to a given left
 * boundary and height. UpdateRack must follow either, because the rack starts at the right branch
 * end. The other strategies read its points and branch vectors to place their own elements.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Media;
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation.Extensions;
using Melnotro.Sdk.Core.Graphics;

namespace Melnotro.Designer.PcbDrawing.Implementation.Rendering.Items.SpecialSigns.SurfaceFinish.SymbolRendering
{
    internal class BaseSymbolRenderStrategy
    {
        internal static readonly Vector Normal = SurfaceFinishDocumentItem.DefaultDirection;

        internal double LineThickness { get; private set; }

        internal LineRenderInfo Rack { get; private set; }

        internal Point BasePoint { get; private set; }

        internal double Height { get; private set; }

        internal LineRenderInfo LeftBranch { get; private set; }

        internal LineRenderInfo RightBranch { get; private set; }

        /// <summary>
        /// Width is the larger of the rack end and the right branch end, measured from the left
        /// branch end and clamped to at least 0.
        /// </summary>
        public Rect Bounds => new(LeftBranch.EndPoint.X, BasePoint.Y, Helper.Max(0, Rack.EndPoint.X - LeftBranch.EndPoint.X, RightBranch.EndPoint.X - LeftBranch.EndPoint.X), Height);

        public IEnumerable<Point> SelectionPoints
        {
            get
            {
                yield return LeftBranch.EndPoint;
                yield return BasePoint;
                yield return RightBranch.EndPoint;
                // A zero-length rack adds no selection point.
                if (Rack.Length > 0)
                {
                    yield return Rack.EndPoint;
                }
            }
        }

        internal void UpdateGeometry(TextAttributesRenderStrategy textRenderer, Point pos, double lineThickness)
        {
            LineThickness = lineThickness;
            BasePoint = pos;
            // Two text rows plus spacing, e.g. TextHeight 4 and thickness 0.5 give 11.25, while
            // the short left branch reaches one row plus margin, 5 here.
            Height = textRenderer.TextHeight * 2 + 3 + lineThickness / 2;
            var smallHeight = textRenderer.TextHeight + TextAttributesRenderStrategy.DefaultLineVerticalMargin;
            LeftBranch = new LineRenderInfo(BasePoint, GetLeftBranchVector(smallHeight));
            RightBranch = new LineRenderInfo(BasePoint, GetRightBranchVector(Height));
        }

        internal void UpdateGeometry(Point leftBoundaryPos, double height)
        {
            Height = height;
            // Leaves a unit gap, e.g. height 11 gives a left branch reaching 5; this overload does
            // not change LineThickness.
            var smallHeight = (height - 1) / 2;
            var leftBranchVector = GetLeftBranchVector(smallHeight);
            var x = Math.Abs(leftBranchVector.X);
            var shiftVector = new Vector(x, 0);
            // Shifts BasePoint right by the left branch's horizontal extent, so a
            // leftward-pointing branch ends at leftBoundaryPos.X.
            BasePoint = leftBoundaryPos + shiftVector;
            LeftBranch = new LineRenderInfo(BasePoint, leftBranchVector);
            RightBranch = new LineRenderInfo(BasePoint, GetRightBranchVector(height));
        }

        internal void UpdateRack(double rackLength)
        {
            var vector = Normal.OrthogonalRight() * rackLength;
            Rack = new LineRenderInfo(RightBranch.EndPoint, vector);
        }

        internal void Draw(PageCoordsAdapterDrawingContextWrapper context, LineStyle lineStyle)
        {
            context.DrawLine(BasePoint, LeftBranch.EndPoint, lineStyle, PenLineCap.Round, PenLineCap.Round);
            context.DrawLine(BasePoint, RightBranch.EndPoint, lineStyle, PenLineCap.Round, PenLineCap.Round);
            context.DrawLine(Rack.StartPoint, Rack.EndPoint, lineStyle, PenLineCap.Round, PenLineCap.Round);
        }

        private Vector GetLeftBranchVector(double smallHeight)
        {
            // The length is divided by Cos30 so the tilted branch still spans smallHeight along
            // Normal.
            return Normal.RotateCounterClockwise(Angle.Degrees30InRadians, smallHeight / VectorGraphicsExtensions.Cos30);
        }

        private Vector GetRightBranchVector(double height)
        {
            var leftHeight = height / VectorGraphicsExtensions.Cos30;
            return Normal.RotateCounterClockwise(-Angle.Degrees30InRadians, leftHeight);
        }
    }
}
