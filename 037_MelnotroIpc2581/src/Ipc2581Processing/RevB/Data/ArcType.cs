/*
 * Maps an Arc element from start, end and centre coordinates plus a direction flag. The line style
 * is either inline or referenced.
 */
#pragma warning disable 1591

namespace Melnotro.Ipc2581.Ipc2581Processing.RevB.Data
{
    using System.Xml.Serialization;

    public class ArcType
    {
        [System.Xml.Serialization.XmlAttributeAttribute("startX")]
        public double StartX { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute("startY")]
        public double StartY { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute("endX")]
        public double EndX { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute("endY")]
        public double EndY { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute("centerX")]
        public double CenterX { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute("centerY")]
        public double CenterY { get; set; }

        /// <summary>
        /// A bool with no Specified companion, so it is always written; an unset arc serializes as
        /// clockwise false.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute("clockwise")]
        public bool Clockwise { get; set; }

        /// <summary>
        /// Holds one instance of either listed type. The serializer picks the element name from its
        /// runtime type, and a value of any other type fails serialization.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("LineDescRef", typeof(LineDescRefType))]
        [System.Xml.Serialization.XmlElementAttribute("LineDesc", typeof(LineDescType))]
        public object LineDescGroup { get; set; }
    }
}
