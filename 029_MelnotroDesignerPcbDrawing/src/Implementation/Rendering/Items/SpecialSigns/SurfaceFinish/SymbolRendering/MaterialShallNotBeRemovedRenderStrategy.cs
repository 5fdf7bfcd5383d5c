/*
 * Adds a circle inside the base symbol's V, drawn as a square whose corner radius is half its
 * side. Update recomputes it from BasePoint and the left branch length.
 */
using System.Windows;
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation.Extensions;
using Melnotro.Designer.PcbDrawing.Implementation.Rendering.Items.SpecialSigns.SurfaceFinish.SymbolRendering;

namespace Melnotro.Designer.PcbDrawing.Implementation.Rendering.Items.SpecialSigns.SurfaceFinish.SymbolRendering
{
    internal class MaterialShallNotBeRemovedRenderStrategy : IExtendedSymbolRenderStrategy
    {
        private Size radius;
        
        private Rect rect;

        public MaterialShallNotBeRemovedRenderStrategy(BaseSymbolRenderStrategy baseSymbol)
        {
            Update(baseSymbol);
        }

        public void Update(BaseSymbolRenderStrategy baseSymbol)
        {
            var halfWidth = baseSymbol.LeftBranch.Direction.Length / 2;
            // The center lies halfWidth/Cos30 along Normal with radius halfWidth·Tan30; their
            // ratio is the sine of the branch angle, so the circle touches both branches, e.g.
            // branch length 6 gives center 3.46 out and radius 1.73.
            var halfHeight = halfWidth * VectorGraphicsExtensions.Tan30;
            var center = baseSymbol.BasePoint + BaseSymbolRenderStrategy.Normal * (halfWidth / VectorGraphicsExtensions.Cos30);
            radius = new Size(halfHeight, halfHeight);
            rect = new Rect(new Point(center.X - halfHeight, center.Y - halfHeight), new Point(center.X + halfHeight, center.Y + halfHeight));
        }

        public void Draw(PageCoordsAdapterDrawingContextWrapper context, LineStyle lineStyle)
        {
            context.DrawRoundedRectangle(rect, radius, lineStyle, null);
        }
    }
}
