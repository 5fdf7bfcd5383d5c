/*
 * Ties a net name to one layer hole and a list of layer pads. LayerPad elements repeat directly
 * under the pad stack and are added to the list in document order.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Diagnostics;

namespace Melnotro.Ipc2581.Ipc2581Processing.RevB.Data
{
    [DebuggerDisplay("{Net} {LayerHole}")]
    public class PadStackType
    {
        [XmlAttributeAttribute("net")]
        public string Net { get; set; }

        [XmlElement("LayerHole")]
        public LayerHoleType LayerHole { get; set; }

        [XmlElement("LayerPad")]
        public List<LayerPadType> LayerPads { get; set; }
    }
}
