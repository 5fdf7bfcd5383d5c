/*
 * Describes one board layer: two kinds of id, thickness, colour and flags for the layer kind.
 */
using System.Windows;
using System.Windows.Media;

namespace Melnotro.Designer.PcbDrawing.Contracts
{
    public class BoardLayer
    {
        /// <summary>
        /// BoardLayersGeometryInformation looks layers up by this id.
        /// </summary>
        public uint V7LayerId { get; set; }
        public int V6LayerId { get; set; }
        public double Thickness {get;set;}
        public string Name {get;set;}
        public bool MaskInverted {get;set;}
        public bool IsOverlay {get;set;}
        public bool IsPasteMask {get;set;}
        public bool IsSolderMask {get;set;}
        public bool IsElectrical {get;set;}
        public bool IsMechanical {get;set;}
        public System.Windows.Media.Color Color { get; set; }

        /// <summary>
        /// Returns Name, so the layer shows by name wherever it is displayed as text.
        /// </summary>
        public override string ToString()
        {
            return Name;
        }
    }
}
