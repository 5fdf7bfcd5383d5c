/*
 * Length units by XML token; Millimeter is 0 and the default, Micron is 1, Inch is 2, and the XML
 * text is MILLIMETER, not MM.
 */
using System.Xml.Serialization;

namespace Melnotro.Ipc2581.Ipc2581Processing.RevB.Data {
    public enum UnitsType {
        [System.Xml.Serialization.XmlEnumAttribute("MILLIMETER")]
        Millimeter,
        
        [System.Xml.Serialization.XmlEnumAttribute("MICRON")]
        Micron,
        
        [System.Xml.Serialization.XmlEnumAttribute("INCH")]
        Inch,
    }
}
