/*
 * Wraps one existing layer of a DXRenderingContext as a drawing target of its own. It has a fixed
 * layer, no layer switching and no text drawing.
 */
using AD.BoardRendering.Helpers;
using DirectXHelper.Meshes;
using SharpDX;
using System;
using Melnotro.Designer.PcbDrawing.Contracts;

namespace DirectXHelper.BoardRendering
{
    public class DXRenderingContextSingleLayer : DXRenderingContextBase
    {
        DXRenderingLayerContext currentLayer;
        protected override DXRenderingLayerContext CurrentLayer
        {
            get
            {
                return currentLayer;
            }
        }

        public DXRenderingContextSingleLayer(DXRenderingLayerContext currentLayer)
        {
            this.currentLayer = currentLayer;
            this.CanDrawText = false;
        }

        public override int LineStyleToStyleIndex(LineStyle style)
        {
            // Only solid lines are supported: any dash pattern throws, and otherwise style index 0
            // is used.
            if (style.DashPattern is not null && style.DashPattern.Length > 0)
                throw new NotImplementedException();
            return 0;
        }
    }
}
