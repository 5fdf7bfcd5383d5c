/*
 * Describes a moire figure as attributes for diameter, ring width, gap and count, and line width,
 * length and angle, plus an optional transform child element.
 */
using System.Xml.Serialization;
using System.ComponentModel;

namespace Melnotro.Ipc2581.Ipc2581Processing.RevB.Data
{
    public class MoireType
    {
        /// <summary>
        /// Sets LineWidth to the same 0 that its DefaultValue attribute names, so a newly built
        /// object starts at the declared default.
        /// </summary>
        public MoireType()
        {
            LineWidth = 0;
        }

        [XmlAttributeAttribute("diameter")]
        public double Diameter { get; set; }

        [XmlAttributeAttribute("ringWidth")]
        public double RingWidth { get; set; }

        [XmlAttributeAttribute("ringGap")]
        public double RingGap { get; set; }

        [XmlAttributeAttribute("ringNumber")]
        public int RingNumber { get; set; }

        [DefaultValue(0)]
        [XmlAttributeAttribute("lineWidth")]
        public double LineWidth { get; set; }

        [XmlAttributeAttribute("lineLength")]
        public double LineLength { get; set; }

        /// <summary>
        /// Unlike the other measures here, the angle is a decimal, so it is read and written as an
        /// xs:decimal value.
        /// </summary>
        [XmlAttributeAttribute("lineAngle")]
        public decimal LineAngle { get; set; }

        public XformType Xform { get; set; }
    }
}
