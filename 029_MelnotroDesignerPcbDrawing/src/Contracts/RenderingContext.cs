/*
 * Carries two drawing targets side by side: a screen context and a PdfSharp XGraphics.
 */
using DirectXHelper.BoardRendering;
using PdfSharp.Drawing;

namespace Melnotro.Designer.PcbDrawing.Contracts
{
    public class RenderingContext
    {
        public DrawingContextBase ScreenDrawingContext { get; set; }
        public XGraphics PdfDrawingContext { get; set; }
    }
}
