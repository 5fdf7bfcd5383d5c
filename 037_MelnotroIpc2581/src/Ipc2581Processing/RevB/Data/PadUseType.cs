/*
 * Enumerates pad-use kinds with their exact XML tokens; Regular is 0 and therefore the default,
 * and Other is 3 and matches only the literal OTHER.
 */
using System.Xml.Serialization;

namespace Melnotro.Ipc2581.Ipc2581Processing.RevB.Data {
    public enum PadUseType {
        [System.Xml.Serialization.XmlEnumAttribute("REGULAR")]
        Regular,
        
        [System.Xml.Serialization.XmlEnumAttribute("ANTIPAD")]
        Antipad,
        
        [System.Xml.Serialization.XmlEnumAttribute("THERMAL")]
        Thermal,
        
        [System.Xml.Serialization.XmlEnumAttribute("OTHER")]
        Other,
    }
}
