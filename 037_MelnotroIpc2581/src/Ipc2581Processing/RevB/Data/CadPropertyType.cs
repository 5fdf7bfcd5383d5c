/*
 * Lists CAD property value types. XmlEnum maps members such as Double to DOUBLE, and Double is the
 * default when unset.
 */
namespace Melnotro.Ipc2581.Ipc2581Processing.RevB.Data {
    using System.Xml.Serialization;

    public enum CadPropertyType {
        [XmlEnumAttribute("DOUBLE")]
        Double,
        [XmlEnumAttribute("INTEGER")]
        Integer,
        [XmlEnumAttribute("BOOLEAN")]
        Boolean,
        [XmlEnumAttribute("STRING")]
        String,
    }
}
