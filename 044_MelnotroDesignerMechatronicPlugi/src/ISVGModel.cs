/*
 * Contract for a vector drawing: its fill colour can change, it can be saved as an image at a set
 * resolution, and its geometry is exposed as WPF drawings.
 */
using Melnotro.Designer.Mechatronic.Contracts;
using System.Collections.Generic;
using System.Windows.Media;

namespace Melnotro.Designer.Mechatronic.Plugin
{
    public interface ISVGModel
    {
        void UpdateFillColor(byte r, byte g, byte b, byte a = 255);
        void SaveAsImage(string filePath, int pixelsPerInchResolution, IErrorHandlingService errorHandlingService);
        IEnumerable<List<GeometryDrawing>> Geometry { get; }
    }
}
