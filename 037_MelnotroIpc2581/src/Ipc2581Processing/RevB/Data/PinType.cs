/*
 * Maps a package pin. Its number, name, pin type, electrical type and mount type are attributes,
 * followed by optional transform and location elements and one standard shape. In the debugger the
 * pin shows by its name rather than its number.
 */
using System;
using System.Diagnostics;
using System.Xml.Serialization;

namespace Melnotro.Ipc2581.Ipc2581Processing.RevB.Data
{
    [DebuggerDisplay("{Name}")]
    public class PinType
    {
        [XmlAttributeAttribute("number")]
        public string Number { get; set; }

        [XmlAttributeAttribute("name")]
        public string Name { get; set; }

        /// <summary>
        /// Type, ElectricalType and MountType are enums, so each is always written, and each reads
        /// back as its default when absent.
        /// </summary>
        [XmlAttributeAttribute("type")]
        public CadPinType Type { get; set; }

        [XmlAttributeAttribute("electricalType")]
        public PinElectricalType ElectricalType { get; set; }

        [XmlAttributeAttribute("mountType")]
        public PinMountType MountType { get; set; }

        public XformType Xform { get; set; }

        public LocationType Location { get; set; }

        /// <summary>
        /// This list is narrower than the feature lists of pads and markings. It takes standard
        /// shapes, contours and standard primitive references only, with no user primitives.
        /// Assigning, for example, a line, arc, polyline or text object makes writing fail.
        /// </summary>
        [XmlElementAttribute("Thermal", typeof(ThermalType))]
        [XmlElementAttribute("Diamond", typeof(DiamondType))]
        [XmlElementAttribute("Contour", typeof(ContourType))]
        [XmlElementAttribute("Ellipse", typeof(EllipseType))]
        [XmlElementAttribute("Hexagon", typeof(HexagonType))]
        [XmlElementAttribute("Moire", typeof(MoireType))]
        [XmlElementAttribute("Octagon", typeof(OctagonType))]
        [XmlElementAttribute("Oval", typeof(OvalType))]
        [XmlElementAttribute("RectCenter", typeof(RectCenterType))]
        [XmlElementAttribute("RectCham", typeof(RectChamType))]
        [XmlElementAttribute("RectCorner", typeof(RectCornerType))]
        [XmlElementAttribute("RectRound", typeof(RectRoundType))]
        [XmlElementAttribute("Butterfly", typeof(ButterflyType))]
        [XmlElementAttribute("Triangle", typeof(TriangleType))]
        [XmlElementAttribute("StandardPrimitiveRef", typeof(StandardPrimitiveRefType))]
        [XmlElementAttribute("Donut", typeof(DonutType))]
        [XmlElementAttribute("Circle", typeof(CircleType))]
        public object StandardShape { get; set; }
    }
}
