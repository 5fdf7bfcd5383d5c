/*
 * Produces formatted text for a string, font, color, alignment and optional width and height
 * limits, measures text size, supplies default measure font settings, and clears its cache on
 * request.
 */
using System.Windows;
using System.Windows.Media;

namespace Melnotro.Designer.PcbDrawing.Contracts
{
    public interface ITextCachingService
    {
        IFormattedText GetFormattedText(string text, FontStyle font, Color color,
            HorizontalAlignment horizontalAlignment = HorizontalAlignment.Left, double? maxTextWidth = null, double? maxTextHeight = null);

        void ClearCache();

        double DefaultMeasureFontSize { get; }
        Color DefaultMeasureFontColor { get; }
        FontStyle GetMeasureFontStyle(FontStyle font);
        Size GetFormattedTextSize(string text, FontStyle font,
            HorizontalAlignment horizontalAlignment = HorizontalAlignment.Left, double? maxTextWidth = null, double? maxTextHeight = null);
    }
}
