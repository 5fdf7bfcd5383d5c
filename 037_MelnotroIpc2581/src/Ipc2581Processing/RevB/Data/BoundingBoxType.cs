/*
 * Maps an axis-aligned box as lower-left and upper-right coordinates. All four values are always
 * written, and nothing here checks that lower-left lies below and left of upper-right.
 */
#pragma warning disable 1591

namespace Melnotro.Ipc2581.Ipc2581Processing.RevB.Data
{
    using System.Xml.Serialization;

    public class BoundingBoxType
    {
        [System.Xml.Serialization.XmlAttributeAttribute("lowerLeftX")]
        public double LowerLeftX { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute("lowerLeftY")]
        public double LowerLeftY { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute("upperRightX")]
        public double UpperRightX { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute("upperRightY")]
        public double UpperRightY { get; set; }
    }
}
