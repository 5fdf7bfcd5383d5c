/*
 * Defines the pad of one layer within a padstack definition. The layer name, pad use and comment
 * are attributes, followed by an optional transform and location and a single feature. The feature
 * slot accepts the same range of element names as the pad and marking features, including lines,
 * arcs, text and outlines. In the debugger the entry shows by its layer reference.
 */
using System.Xml.Serialization;
using System.Diagnostics;

namespace Melnotro.Ipc2581.Ipc2581Processing.RevB.Data
{
    [DebuggerDisplay("{LayerRef}")]
    public class PadstackPadDefType
    {
        /// <summary>
        /// The layer is named only by text, and nothing in this class checks that such a layer
        /// exists.
        /// </summary>
        [XmlAttributeAttribute("layerRef")]
        public string LayerRef { get; set; }

        /// <summary>
        /// PadUse is an enum value type, so it is always written, and an absent attribute reads as
        /// the enum's default.
        /// </summary>
        [XmlAttributeAttribute("padUse")]
        public PadUseType PadUse { get; set; }

        [XmlAttributeAttribute("comment")]
        public string Comment { get; set; }

        public XformType Xform { get; set; }

        public LocationType Location { get; set; }

        /// <summary>
        /// Reading picks the class from the element name. Assigning an object whose class is not
        /// among these makes writing fail.
        /// </summary>
        [XmlElementAttribute("Circle", typeof(CircleType))]
        [XmlElementAttribute("StandardPrimitiveRef", typeof(StandardPrimitiveRefType))]
        [XmlElementAttribute("Butterfly", typeof(ButterflyType))]
        [XmlElementAttribute("RectRound", typeof(RectRoundType))]
        [XmlElementAttribute("Contour", typeof(ContourType))]
        [XmlElementAttribute("Diamond", typeof(DiamondType))]
        [XmlElementAttribute("Donut", typeof(DonutType))]
        [XmlElementAttribute("Polyline", typeof(PolylineType))]
        [XmlElementAttribute("Hexagon", typeof(HexagonType))]
        [XmlElementAttribute("Moire", typeof(MoireType))]
        [XmlElementAttribute("Octagon", typeof(OctagonType))]
        [XmlElementAttribute("Oval", typeof(OvalType))]
        [XmlElementAttribute("RectCenter", typeof(RectCenterType))]
        [XmlElementAttribute("RectCham", typeof(RectChamType))]
        [XmlElementAttribute("RectCorner", typeof(RectCornerType))]
        [XmlElementAttribute("Ellipse", typeof(EllipseType))]
        [XmlElementAttribute("Thermal", typeof(ThermalType))]
        [XmlElementAttribute("Triangle", typeof(TriangleType))]
        [XmlElementAttribute("UserPrimitiveRef", typeof(UserPrimitiveRefType))]
        [XmlElementAttribute("Text", typeof(TextType))]
        [XmlElementAttribute("UserSpecial", typeof(UserSpecialType))]
        [XmlElementAttribute("Arc", typeof(ArcType))]
        [XmlElementAttribute("Line", typeof(LineType))]
        [XmlElementAttribute("Outline", typeof(OutlineType))]
        public object Feature { get; set; }
    }
}
