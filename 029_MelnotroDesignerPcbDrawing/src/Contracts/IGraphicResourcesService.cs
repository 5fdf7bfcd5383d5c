/*
 * Hands out pens, brushes and fonts for two back ends: WPF Pen, Brush and Typeface for screen
 * drawing, and PdfSharp XPen, XBrush and XFont for PDF output. Each kind can be requested from raw
 * values such as color, thickness, dash pattern and hatch settings, or from a style object.
 */
using PdfSharp.Drawing;
using System.Windows.Media;

namespace Melnotro.Designer.PcbDrawing.Contracts
{
    public interface IGraphicResourcesService
    {
        Pen GetPen(Color color, double thickness, double[] dashPattern = null, PenLineCap startLineCap = PenLineCap.Round, PenLineCap endLineCap = PenLineCap.Round);
        Pen GetPen(LineStyle lineStyle);

        Brush GetBrush(Color color);
        Brush GetBrush(Color color, Color hatchBackColor, FillPattern pattern = FillPattern.Solid, double hatchSpacing = 5, double hatchLineThickness = 0.3779527559055118, double rotation = 0);
        Brush GetBrush(FillStyle fillStyle);

        XPen GetPdfPen(Color color, double thickness, double[] dashPattern = null, PenLineCap lineCap = PenLineCap.Round);
        XPen GetPdfPen(LineStyle lineStyle);

        XBrush GetPdfBrush(Color color);
        XBrush GetPdfBrush(Color color, Color hatchBackColor, FillPattern pattern = FillPattern.Solid, double hatchSpacing = 5,
            double hatchLineThickness = 0.3779527559055118, double rotation = 0);
        /// <summary>
        /// Only the PDF fill-style overload takes a scale, which defaults to 1.
        /// </summary>
        XBrush GetPdfBrush(FillStyle fillStyle, double scale = 1);

        Typeface GetTypeface(FontStyle fontStyle);
        XFont GetPdfFont(FontStyle fontStyle);
    }
}
