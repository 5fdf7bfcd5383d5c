/*
 * Maps one placed pad: a padstack definition named by text, an optional transform and location,
 * one drawn feature and an optional pin reference. Only the name of the definition is kept, and
 * nothing in this class resolves it or compares it with the inline feature.
 */
using System.Diagnostics;
using System.Xml.Serialization;

namespace Melnotro.Ipc2581.Ipc2581Processing.RevB.Data
{
    [DebuggerDisplay("{PadstackDefRef}")]
    public class PadType
    {
        /// <summary>
        /// The reference is stored as plain text, so a name with no matching definition is not
        /// caught when the XML is read.
        /// </summary>
        [XmlAttributeAttribute("padstackDefRef")]
        public string PadstackDefRef { get; set; }

        public XformType Xform { get; set; }

        public LocationType Location { get; set; }

        /// <summary>
        /// Only one feature fits in this slot. Its XML element name sets the class that is created.
        /// On writing, the object must be an instance of one of the listed classes, or the
        /// serializer throws because the type was not expected.
        /// </summary>
        [XmlElementAttribute("Triangle", typeof(TriangleType))]
        [XmlElementAttribute("Polyline", typeof(PolylineType))]
        [XmlElementAttribute("Circle", typeof(CircleType))]
        [XmlElementAttribute("Contour", typeof(ContourType))]
        [XmlElementAttribute("Diamond", typeof(DiamondType))]
        [XmlElementAttribute("Donut", typeof(DonutType))]
        [XmlElementAttribute("Ellipse", typeof(EllipseType))]
        [XmlElementAttribute("Hexagon", typeof(HexagonType))]
        [XmlElementAttribute("StandardPrimitiveRef", typeof(StandardPrimitiveRefType))]
        [XmlElementAttribute("Butterfly", typeof(ButterflyType))]
        [XmlElementAttribute("Oval", typeof(OvalType))]
        [XmlElementAttribute("RectCenter", typeof(RectCenterType))]
        [XmlElementAttribute("RectCham", typeof(RectChamType))]
        [XmlElementAttribute("RectCorner", typeof(RectCornerType))]
        [XmlElementAttribute("RectRound", typeof(RectRoundType))]
        [XmlElementAttribute("Thermal", typeof(ThermalType))]
        [XmlElementAttribute("Octagon", typeof(OctagonType))]
        [XmlElementAttribute("Arc", typeof(ArcType))]
        [XmlElementAttribute("Line", typeof(LineType))]
        [XmlElementAttribute("Outline", typeof(OutlineType))]
        [XmlElementAttribute("Text", typeof(TextType))]
        [XmlElementAttribute("UserSpecial", typeof(UserSpecialType))]
        [XmlElementAttribute("UserPrimitiveRef", typeof(UserPrimitiveRefType))]
        [XmlElementAttribute("Moire", typeof(MoireType))]
        public object Feature { get; set; }

        /// <summary>
        /// Written as a PinRef child element when set, and left out when null.
        /// </summary>
        public PinRefType PinRef { get; set; }
    }
}
