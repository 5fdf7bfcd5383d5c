/*
 * Holds one packed 32-bit colour for a flat fill.
 */
using System.Windows.Media;
using Melnotro.Designer.PcbDrawing.Contracts;

namespace DirectXHelper.Meshes
{
    public class DXSolidColorBrush : DXBaseBrush
    {
        public uint Color { get; }

        public DXSolidColorBrush(Color color)
        {
            Color = DXColor.FromSystemColor(color);
        }
    }
}
