/*
 * Lists butterfly shapes. XmlType names the schema type butterflyShapeType, and XmlEnum gives the
 * uppercase values.
 */
namespace Melnotro.Ipc2581.Ipc2581Processing.RevB.Data {
    using System.Xml.Serialization;

    [XmlTypeAttribute("butterflyShapeType")]
    public enum ButterflyShapeType {
        [XmlEnumAttribute("ROUND")]
        Round,
        [XmlEnumAttribute("SQUARE")]
        Square,
    }
}
