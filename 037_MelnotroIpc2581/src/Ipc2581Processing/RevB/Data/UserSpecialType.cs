/*
 * Models a user-defined special shape as an ordered, mixed list of features. The list is mapped
 * for XmlSerializer, so each child element name picks the .NET type it is read into. Each list
 * item is written back under the element name of its runtime type.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Melnotro.Ipc2581.Ipc2581Processing.RevB.Data
{
    // This class is a implementaton for the XML type schema type UserSpecialType in IPC-2581.
    public class UserSpecialType
    {
        /// <summary>
        /// UserSpecial is among the allowed elements, so specials can nest inside one another to
        /// any depth. An item whose runtime type is not listed here cannot be serialized.
        /// </summary>
        [XmlElement("Arc", typeof(ArcType))]
        [XmlElement("Thermal", typeof(ThermalType))]
        [XmlElement("Butterfly", typeof(ButterflyType))]
        [XmlElement("Circle", typeof(CircleType))]
        [XmlElement("Contour", typeof(ContourType))]
        [XmlElement("Diamond", typeof(DiamondType))]
        [XmlElement("Donut", typeof(DonutType))]
        [XmlElement("Ellipse", typeof(EllipseType))]
        [XmlElement("Hexagon", typeof(HexagonType))]
        [XmlElement("Moire", typeof(MoireType))]
        [XmlElement("Octagon", typeof(OctagonType))]
        [XmlElement("Oval", typeof(OvalType))]
        [XmlElement("RectCenter", typeof(RectCenterType))]
        [XmlElement("RectCham", typeof(RectChamType))]
        [XmlElement("RectCorner", typeof(RectCornerType))]
        [XmlElement("RectRound", typeof(RectRoundType))]
        [XmlElement("UserPrimitiveRef", typeof(UserPrimitiveRefType))]
        [XmlElement("UserSpecial", typeof(UserSpecialType))]
        [XmlElement("StandardPrimitiveRef", typeof(StandardPrimitiveRefType))]
        [XmlElement("Line", typeof(LineType))]
        [XmlElement("Outline", typeof(OutlineType))]
        [XmlElement("Polyline", typeof(PolylineType))]
        [XmlElement("Text", typeof(TextType))]
        [XmlElement("Triangle", typeof(TriangleType))]
        public List<object> Features { get; set; }
    }
}
