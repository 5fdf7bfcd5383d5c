/*
 * Draws small previews of arrow styles, fill styles, line thickness, dash patterns and line styles
 * into a System.Drawing Graphics inside given bounds, so previews target GDI+ surfaces rather than
 * WPF or PDF.
 */
using System;
using System.ComponentModel;
using System.Drawing.Drawing2D;
using System.Drawing;

namespace Melnotro.Designer.PcbDrawing.Contracts
{
    public interface IGraphicResourcesPreviewService : IDisposable
    {
        void DrawArrowStylePreview(ArrowStyle style, System.Drawing.Graphics graphics, Rectangle bounds);
        void DrawFillStylePreview(FillStyle style, System.Drawing.Graphics graphics, Rectangle bounds);
        void DrawLineThicknessPreview(double lineThickness, System.Drawing.Graphics graphics, Rectangle bounds);
        void DrawLineDashPatternPreview(double[] dashPattern, System.Drawing.Graphics graphics, Rectangle bounds);
        void DrawLineStylePreview(LineStyle lineStyle, LineStyleSettings lineStyleSettings, System.Drawing.Graphics graphics, Rectangle bounds);
    }
}
