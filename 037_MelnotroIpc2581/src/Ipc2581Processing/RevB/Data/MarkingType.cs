/*
 * Maps a marking element for XmlSerializer. Its usage is an attribute, and an optional transform
 * and location are child elements named after their properties. A single drawn feature is chosen
 * from a fixed list of element names, so the marking's shape can be a standard shape, a primitive
 * reference or a path.
 */
using System.Xml.Serialization;

namespace Melnotro.Ipc2581.Ipc2581Processing.RevB.Data
{
    public class MarkingType
    {
        /// <summary>
        /// This is an enum value type, so it is always written, and an absent attribute reads back
        /// as the enum's default value.
        /// </summary>
        [XmlAttributeAttribute("markingUsage")]
        public MarkingUsageType MarkingUsage { get; set; }

        public XformType Xform { get; set; }

        public LocationType Location { get; set; }

        /// <summary>
        /// On reading, the element name picks the class that is created. On writing, the object's
        /// runtime class picks the element name, and assigning a class not listed here makes
        /// serialization fail. The list covers lines, arcs, text, outlines and user features as
        /// well as standard shapes.
        /// </summary>
        [XmlElementAttribute("Diamond", typeof(DiamondType))]
        [XmlElementAttribute("Hexagon", typeof(HexagonType))]
        [XmlElementAttribute("RectCenter", typeof(RectCenterType))]
        [XmlElementAttribute("RectCham", typeof(RectChamType))]
        [XmlElementAttribute("RectRound", typeof(RectRoundType))]
        [XmlElementAttribute("Thermal", typeof(ThermalType))]
        [XmlElementAttribute("Circle", typeof(CircleType))]
        [XmlElementAttribute("UserPrimitiveRef", typeof(UserPrimitiveRefType))]
        [XmlElementAttribute("Donut", typeof(DonutType))]
        [XmlElementAttribute("Ellipse", typeof(EllipseType))]
        [XmlElementAttribute("Moire", typeof(MoireType))]
        [XmlElementAttribute("Octagon", typeof(OctagonType))]
        [XmlElementAttribute("Oval", typeof(OvalType))]
        [XmlElementAttribute("RectCorner", typeof(RectCornerType))]
        [XmlElementAttribute("Butterfly", typeof(ButterflyType))]
        [XmlElementAttribute("Contour", typeof(ContourType))]
        [XmlElementAttribute("Triangle", typeof(TriangleType))]
        [XmlElementAttribute("StandardPrimitiveRef", typeof(StandardPrimitiveRefType))]
        [XmlElementAttribute("Arc", typeof(ArcType))]
        [XmlElementAttribute("Line", typeof(LineType))]
        [XmlElementAttribute("Outline", typeof(OutlineType))]
        [XmlElementAttribute("Polyline", typeof(PolylineType))]
        [XmlElementAttribute("Text", typeof(TextType))]
        [XmlElementAttribute("UserSpecial", typeof(UserSpecialType))]
        public object Feature { get; set; }
    }
}
