/*
 * Lists fill properties. XmlType names the schema type fillProperty, each XmlEnum supplies the
 * uppercase text, and Hollow is value 0.
 */
namespace Melnotro.Ipc2581.Ipc2581Processing.RevB.Data {
    using System.Xml.Serialization;

    [XmlTypeAttribute("fillProperty")]
    public enum FillPropertyType {
        [XmlEnumAttribute("HOLLOW")]
        Hollow,
        [XmlEnumAttribute("HATCH")]
        Hatch,
        [XmlEnumAttribute("MESH")]
        Mesh,
        [XmlEnumAttribute("FILL")]
        Fill,
        [XmlEnumAttribute("VOID")]
        Void,
    }
}
