/*
 * Holds a cut depth with its plus and minus tolerances as three double attributes. Any of them
 * that is absent reads back as 0.
 */
using System.Xml.Serialization;

namespace Melnotro.Ipc2581.Ipc2581Processing.RevB.Data
{
    public class MaterialCutType
    {
        [XmlAttributeAttribute("depth")]
        public double Depth { get; set; }

        [XmlAttributeAttribute("plusTol")]
        public double PlusTol { get; set; }

        [XmlAttributeAttribute("minusTol")]
        public double MinusTol { get; set; }
    }
}
