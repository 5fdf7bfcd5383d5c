/*
 * Plain data holder with no behaviour: a figure list, result point and index arrays, and a
 * bounding rectangle.
 */
using System.Collections.Generic;
using System.Windows;

using DirectXHelper.BoardRendering;

namespace Melnotro.Designer.PcbDrawing.Implementation.Graphics.Wrappers.StreamGeometry
{
  public class DirectXGeometryData
  {
    public List<FigureInfo> Figures { get; set; }

    public Point[] ResultPoints { get; set; }

    public uint[] ResultIndexes { get; set; }

    public Rect Bounds { get; set; }
  }
}
