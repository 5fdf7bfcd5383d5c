/*
 * Names where pin one sits on a package, by XML token; LowerLeft is 0 and so the default, and a
 * position outside the five listed can only be carried as OTHER, because XmlSerializer rejects
 * unmatched tokens.
 */
using System.Xml.Serialization;

namespace Melnotro.Ipc2581.Ipc2581Processing.RevB.Data {
    public enum PinOneOrientationType {
        [System.Xml.Serialization.XmlEnumAttribute("LOWER_LEFT")]
        LowerLeft,
        
        [System.Xml.Serialization.XmlEnumAttribute("UPPER_LEFT")]
        UpperLeft,
        
        [System.Xml.Serialization.XmlEnumAttribute("LEFT")]
        Left,
        
        [System.Xml.Serialization.XmlEnumAttribute("UPPER_CENTER")]
        UpperCenter,
        
        [System.Xml.Serialization.XmlEnumAttribute("LEFT_CENTER")]
        LeftCenter,
        
        [System.Xml.Serialization.XmlEnumAttribute("OTHER")]
        Other,
    }
}
