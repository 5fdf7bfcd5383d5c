/*
 * Holds a remaining material thickness with its plus and minus tolerances as double attributes.
 * Absent ones read back as 0.
 */
using System.Xml.Serialization;

namespace Melnotro.Ipc2581.Ipc2581Processing.RevB.Data
{
    public class MaterialLeftType
    {
        [XmlAttributeAttribute("thickness")]
        public double Thickness { get; set; }

        [XmlAttributeAttribute("plusTol")]
        public double PlusTol { get; set; }

        [XmlAttributeAttribute("minusTol")]
        public double MinusTol { get; set; }
    }
}
