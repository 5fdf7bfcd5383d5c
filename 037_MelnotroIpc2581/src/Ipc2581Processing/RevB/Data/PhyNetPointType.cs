/*
 * Maps one point of a physical net. All of its values are attributes: coordinates and layer
 * references, the net node kind, exposure, via, fiducial and test flags, and stagger offsets.
 * These are followed by an optional transform element and one shape element. The shape sits in an
 * untyped slot whose element name fixes its class, so code reading Item must check the runtime
 * type before using it.
 */
using System.Xml.Serialization;

namespace Melnotro.Ipc2581.Ipc2581Processing.RevB.Data
{
    public class PhyNetPointType
    {
        [XmlAttributeAttribute("x")]
        public double X { get; set; }

        [XmlAttributeAttribute("y")]
        public double Y { get; set; }

        /// <summary>
        /// This is an optional second layer name; when it is null, the attribute is left out on
        /// writing.
        /// </summary>
        [XmlAttributeAttribute("layerRef")]
        public string LayerRef { get; set; }

        [XmlAttributeAttribute("secondaryLayerRef")]
        public string SecondaryLayerRef { get; set; }

        /// <summary>
        /// NetNode and Exposure are enums, so both are always written, and absent attributes read
        /// back as each enum's default.
        /// </summary>
        [XmlAttributeAttribute("netNode")]
        public NetPointType NetNode { get; set; }

        [XmlAttributeAttribute("exposure")]
        public ExposureType Exposure { get; set; }

        /// <summary>
        /// Kept as text rather than a number, so reading does no numeric parsing or range check.
        /// </summary>
        [XmlAttributeAttribute("layerIndex")]
        public string LayerIndex { get; set; }

        [XmlAttributeAttribute("comment")]
        public string Comment { get; set; }

        /// <summary>
        /// Via, Fiducial and Test are plain bools with no default handling. Each is written as true
        /// or false every time, and an absent one reads as false.
        /// </summary>
        [XmlAttributeAttribute("via")]
        public bool Via { get; set; }

        [XmlAttributeAttribute("fiducial")]
        public bool Fiducial { get; set; }

        [XmlAttributeAttribute("test")]
        public bool Test { get; set; }

        /// <summary>
        /// The stagger values are doubles, so an absent attribute reads as 0 and cannot be told
        /// apart from an explicit 0.
        /// </summary>
        [XmlAttributeAttribute("staggerX")]
        public double StaggerX { get; set; }

        [XmlAttributeAttribute("staggerY")]
        public double StaggerY { get; set; }

        [XmlAttributeAttribute("staggerRadius")]
        public double StaggerRadius { get; set; }

        public XformType Xform { get; set; }

        /// <summary>
        /// Holds at most one shape. Reading picks the class from the element name, and writing an
        /// object of an unlisted class fails.
        /// </summary>
        [XmlElementAttribute("RectCham", typeof(RectChamType))]
        [XmlElementAttribute("Diamond", typeof(DiamondType))]
        [XmlElementAttribute("Donut", typeof(DonutType))]
        [XmlElementAttribute("Ellipse", typeof(EllipseType))]
        [XmlElementAttribute("Hexagon", typeof(HexagonType))]
        [XmlElementAttribute("Moire", typeof(MoireType))]
        [XmlElementAttribute("Octagon", typeof(OctagonType))]
        [XmlElementAttribute("Oval", typeof(OvalType))]
        [XmlElementAttribute("RectCenter", typeof(RectCenterType))]
        [XmlElementAttribute("Butterfly", typeof(ButterflyType))]
        [XmlElementAttribute("RectCorner", typeof(RectCornerType))]
        [XmlElementAttribute("RectRound", typeof(RectRoundType))]
        [XmlElementAttribute("Thermal", typeof(ThermalType))]
        [XmlElementAttribute("Triangle", typeof(TriangleType))]
        [XmlElementAttribute("StandardPrimitiveRef", typeof(StandardPrimitiveRefType))]
        [XmlElementAttribute("Arc", typeof(ArcType))]
        [XmlElementAttribute("Contour", typeof(ContourType))]
        [XmlElementAttribute("Outline", typeof(OutlineType))]
        [XmlElementAttribute("Polyline", typeof(PolylineType))]
        [XmlElementAttribute("Text", typeof(TextType))]
        [XmlElementAttribute("UserSpecial", typeof(UserSpecialType))]
        [XmlElementAttribute("UserPrimitiveRef", typeof(UserPrimitiveRefType))]
        [XmlElementAttribute("Line", typeof(LineType))]
        [XmlElementAttribute("Circle", typeof(CircleType))]
        public object Item { get; set; }
    }
}
