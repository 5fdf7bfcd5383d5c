/*
 * Converts between the document's LineStyle, whose thickness is in millimetres, and the editor's
 * LineData, whose thickness is in device-independent pixels, using PixelUnitFactors.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using System.Windows.Media;
using Melnotro.Controls.Wpf;
using Melnotro.Designer.PcbDrawing.Contracts;

namespace Melnotro.Designer.PcbDrawing.Implementation.Converters
{
    public class LineStyleToLineDataConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            LineStyle lineStyle = (LineStyle) value;
            // Thickness is scaled by 96/25.4, so 0.5 mm becomes about 1.89 px. A null preset id
            // becomes 0.
            return new LineData
            {
                Color = new SolidColorBrush(lineStyle.Color),
                DashPattern = lineStyle.DashPattern,
                Thickness = PixelUnitFactors.MmToPx(lineStyle.Thickness),
                DashPatternId = lineStyle.DashPatternPresetId.GetValueOrDefault(),
                ThicknessId = lineStyle.ThicknessPresetId.GetValueOrDefault()
            };
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            LineData lineData = (LineData) value;
            // Thickness converts back by dividing by the same factor, so 1.89 px returns to about
            // 0.5 mm. The colour cast requires a SolidColorBrush.
            return new LineStyle
            {
                Color = ((SolidColorBrush) lineData.Color).Color,
                DashPattern = lineData.DashPattern,
                Thickness = PixelUnitFactors.PxToMm(lineData.Thickness),
                DashPatternPresetId = lineData.DashPatternId,
                ThicknessPresetId = lineData.ThicknessId,
            };
        }
    }
}
