/*
 * Visibility flags and colors for SMD and through-hole pads, as two independent show-and-color
 * pairs.
 */
using System.Windows.Media;

namespace Melnotro.Designer.PcbDrawing.Contracts
{
    public class PadDisplaySettings
    {
        public bool ShowSmdPads { get; set; }
        public Color SmdPadsColor { get; set; }
        public bool ShowThroughHolePads { get; set; }
        public Color ThroughHolePadsColor { get; set; }
    }
}
