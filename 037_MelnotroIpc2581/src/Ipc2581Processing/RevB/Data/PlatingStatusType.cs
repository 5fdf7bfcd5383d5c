/*
 * Holds a plating status token from RevB XML; Plated is value 0 and the default, followed by
 * Nonplated at 1 and Via at 2.
 */
using System.Xml.Serialization;

namespace Melnotro.Ipc2581.Ipc2581Processing.RevB.Data {
    public enum PlatingStatusType {
        [System.Xml.Serialization.XmlEnumAttribute("PLATED")]
        Plated,
        
        [System.Xml.Serialization.XmlEnumAttribute("NONPLATED")]
        Nonplated,
        
        [System.Xml.Serialization.XmlEnumAttribute("VIA")]
        Via,
    }
}
