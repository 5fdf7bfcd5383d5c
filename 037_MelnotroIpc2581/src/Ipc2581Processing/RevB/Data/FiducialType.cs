/*
 * Maps a fiducial mark as an optional transform, an optional location and one standard shape. The
 * shape is held in a single object whose runtime type selects the element name.
 */
#pragma warning disable 1591

namespace Melnotro.Ipc2581.Ipc2581Processing.RevB.Data
{
    using System.Xml.Serialization;

    public class FiducialType
    {
        public XformType Xform { get; set; }

        public LocationType Location { get; set; }

        /// <summary>
        /// Exactly one shape instance fits here. Deserialization creates the class listed for
        /// whichever element name appears. A null value writes no shape, and a type not in this
        /// list fails serialization.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("Butterfly", typeof(ButterflyType))]
        [System.Xml.Serialization.XmlElementAttribute("Moire", typeof(MoireType))]
        [System.Xml.Serialization.XmlElementAttribute("StandardPrimitiveRef", typeof(StandardPrimitiveRefType))]
        [System.Xml.Serialization.XmlElementAttribute("Circle", typeof(CircleType))]
        [System.Xml.Serialization.XmlElementAttribute("Contour", typeof(ContourType))]
        [System.Xml.Serialization.XmlElementAttribute("Diamond", typeof(DiamondType))]
        [System.Xml.Serialization.XmlElementAttribute("Donut", typeof(DonutType))]
        [System.Xml.Serialization.XmlElementAttribute("Ellipse", typeof(EllipseType))]
        [System.Xml.Serialization.XmlElementAttribute("Hexagon", typeof(HexagonType))]
        [System.Xml.Serialization.XmlElementAttribute("Octagon", typeof(OctagonType))]
        [System.Xml.Serialization.XmlElementAttribute("Oval", typeof(OvalType))]
        [System.Xml.Serialization.XmlElementAttribute("RectCenter", typeof(RectCenterType))]
        [System.Xml.Serialization.XmlElementAttribute("RectCham", typeof(RectChamType))]
        [System.Xml.Serialization.XmlElementAttribute("RectCorner", typeof(RectCornerType))]
        [System.Xml.Serialization.XmlElementAttribute("RectRound", typeof(RectRoundType))]
        [System.Xml.Serialization.XmlElementAttribute("Thermal", typeof(ThermalType))]
        [System.Xml.Serialization.XmlElementAttribute("Triangle", typeof(TriangleType))]
        public object StandardShape { get; set; }
    }
}
