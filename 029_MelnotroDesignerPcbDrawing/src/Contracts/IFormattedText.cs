/*
 * Measured, drawable text with baseline, size and line fragments; as an IDisposable it must be
 * disposed by whoever holds it.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Media;

namespace Melnotro.Designer.PcbDrawing.Contracts
{
    public interface IFormattedText : IDisposable
    {
        double Baseline { get; }
        double Width { get; }
        double Height { get; }

        void DrawOnScreen(DrawingContext context, Point point, bool drawUpwards);

        IEnumerable<FormattedTextLineFragment> FormattedLines { get; }
    }
}
