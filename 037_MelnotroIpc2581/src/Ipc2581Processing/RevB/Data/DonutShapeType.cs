/*
 * Lists donut shapes, with uppercase XML text from XmlEnum. Round is the default when unset.
 */
namespace Melnotro.Ipc2581.Ipc2581Processing.RevB.Data {
    using System.Xml.Serialization;

    public enum DonutShapeType {
        [XmlEnumAttribute("ROUND")]
        Round,
        [XmlEnumAttribute("SQUARE")]
        Square,
        [XmlEnumAttribute("HEXAGON")]
        Hexagon,
        [XmlEnumAttribute("OCTAGON")]
        Octagon,
    }
}
