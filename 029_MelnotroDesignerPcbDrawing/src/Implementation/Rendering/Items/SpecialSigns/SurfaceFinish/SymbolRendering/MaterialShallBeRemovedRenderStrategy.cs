/*
 * Adds a bar starting at the end of the base symbol's left branch, orthogonal to Normal and as
 * long as that branch, drawn with round caps. Update recomputes it from the base symbol and must
 * run again after the base geometry changes.
 */
using System.Windows;
using System.Windows.Media;
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation.Extensions;
using Melnotro.Designer.PcbDrawing.Implementation.Rendering.Items.SpecialSigns.SurfaceFinish.SymbolRendering;

namespace Melnotro.Designer.PcbDrawing.Implementation.Rendering.Items.SpecialSigns.SurfaceFinish.SymbolRendering
{
    internal class MaterialShallBeRemovedRenderStrategy : IExtendedSymbolRenderStrategy
    {
        private LineRenderInfo rack;

        public MaterialShallBeRemovedRenderStrategy(BaseSymbolRenderStrategy baseSymbol)
        {
            Update(baseSymbol);
        }

        public void Update(BaseSymbolRenderStrategy baseSymbol)
        {
            var startPoint = baseSymbol.LeftBranch.EndPoint;
            // Only the branch length is used; its direction is ignored.
            var rackLength = baseSymbol.LeftBranch.Direction.Length;
            rack = new LineRenderInfo(startPoint, BaseSymbolRenderStrategy.Normal.OrthogonalRight() * rackLength);
        }

        public void Draw(PageCoordsAdapterDrawingContextWrapper context, LineStyle lineStyle)
        {
            context.DrawLine(rack.StartPoint, rack.EndPoint, lineStyle, PenLineCap.Round, PenLineCap.Round);
        }
    }
}
