/*
 * Wraps a WPF media DrawingContext in a rendering target and exposes it through the screen
 * wrapper's drawing API. It differs from the screen wrapper only by reporting itself as an export
 * target.
 */
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.DirectX2014;
using System.Windows;
using System.Windows.Media;
using SharpDX.Mathematics.Interop;

namespace Melnotro.Designer.PcbDrawing
{
    public class BitmapDrawingContextWrapper : ScreenDrawingContextWrapper
    {
        /// <summary>
        /// Instances come only from this factory because the constructor is private.
        /// </summary>
        public static BitmapDrawingContextWrapper Create(System.Windows.Media.DrawingContext mediaDrawingContext, IComponentCompositionService compositionService)
        {
            var renderingTarget = new DirectXHelper.BoardRendering.WpfDrawingContext(mediaDrawingContext, compositionService);
            return new BitmapDrawingContextWrapper(renderingTarget);
        }

        BitmapDrawingContextWrapper(DirectXHelper.BoardRendering.WpfDrawingContext universalDrawingContext) : base(universalDrawingContext)
        {
            
        }

        public override bool IsExport => true;        
    }
}
