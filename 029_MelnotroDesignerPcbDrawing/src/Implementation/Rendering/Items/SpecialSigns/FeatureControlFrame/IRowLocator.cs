/*
 * Maps a WPF point to a row index, returned as a plain int.
 */
using System.Windows;

namespace Melnotro.Designer.PcbDrawing.Implementation.Rendering.Items.SpecialSigns.FeatureControlFrame
{
    internal interface IRowLocator
    {
        int GetRowIndexByPoint(Point point);
    }
}
